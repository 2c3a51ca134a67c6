using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Model.Stock
{
    /// <summary>
    /// Defines document mark entity.
    /// </summary>
    [DataContract]
    [ValsaVik.Business.Library.Attributes.DisplayName("Document mark")]
    [ValsaVik.Business.Library.Attributes.DatabaseMapping(StoredProcedure = "[Stock.Flow.Document].[Mark.Action]", Table = "Stock.Flow.Document.Mark")]
    public class DocumentMark : GenericEntity
    {
        /// <summary>
        /// Gets or sets mark id.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "MarkId", IsIdentity = true)]
        [Attributes.DisplayName("Mark id")]
        [ValsaVik.Business.Library.Attributes.UndefinedValues(ValsaVik.Business.Library.Attributes.ConstantType.GuidEmpty)]
        public Guid? Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Gets or sets mark document.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DisplayName("Mark document")]
        [Attributes.UndefinedValues(ValsaVik.Business.Library.Attributes.ConstantType.NullReference)]
        public Document Document { get; set; }

        /// <summary>
        /// Gets or sets mark code.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "MarkCode")]
        [Attributes.DisplayName("Mark code")]
        [Attributes.UndefinedValues(ValsaVik.Business.Library.Attributes.ConstantType.GuidEmpty)]
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        /// Gets or sets mark document type.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "MarkDocumentType")]
        [Attributes.DisplayName("Mark document type")]
        [Attributes.UndefinedValues(MarkDocumentType.Undefined)]
        public MarkDocumentType MarkDocumentType { get; set; }

        /// <summary>
        /// Gets or sets mark created on.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "MarkCreatedOn")]
        [Attributes.DisplayName("Mark created on")]
        [Attributes.UndefinedValues(ValsaVik.Business.Library.Attributes.ConstantType.NullReference)]
        public DateTimeOffset? CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets mark note.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "MarkNote")]
        [Attributes.DisplayName("Mark note")]
        public string Note { get; set; }

        /// <summary>
        /// Gets or sets mark settings.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Attributes.DatabaseColumn(Name = "MarkSettings")]
        [Attributes.DisplayName("Mark settings")]
        public ValsaVik.Business.Library.Common.KeyValue[] Settings { get; set; }

        /// <summary>
        /// Gets list of key values that can be used as unique key.
        /// </summary>
        /// <returns></returns>
        public override List<string> GetNaturalKeys()
        {
            List<string> keys = new List<string>();
            if (GenericEntity.HasValue(Document) && (!string.IsNullOrEmpty(Code)))
            {
                keys.Add(Document.GetIdCode() + Code.ToUpper());
            }
            return keys;
        }
    }
}
