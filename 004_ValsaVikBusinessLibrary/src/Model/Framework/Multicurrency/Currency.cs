/*
 * A currency contracts are kept in, and the predicate that selects currencies.
 */
using System;
using System.Runtime.Serialization;
using ValsaVik.Business.Library.Attributes;

namespace ValsaVik.Business.Library.Model.Framework.Multicurrency
{
    /// <summary>
    /// Carries its own DataContract mark, because DataContractAttribute is not inherited from
    /// GenericPredicate.
    /// </summary>
    [DataContract]
    public class CurrencyPredicate : GenericPredicate
    {
    }

    [DataContract]
    [DisplayName("Currency")]
    public class Currency : GenericEntity
    {
        /// <summary>
        /// The new modifier hides any Id inherited from GenericEntity, so code holding a Currency
        /// as GenericEntity binds to the base member instead.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [DisplayName("Currency id")]
        [UndefinedValues(ConstantType.GuidEmpty)]
        public new Guid? Id
        {
            get { return id; }
            set { id = value; }
        }
    }
}
