/*
 * Base of the entities: the backing fields their properties share, the id and version every
 * entity carries, and the hooks each entity overrides to fill defaults, list its natural keys and
 * validate itself. HasValue and GetIdCode let an entity build keys from the entities it refers to.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using ValsaVik.Business.Library.Common;

namespace ValsaVik.Business.Library.Model
{
    [DataContract]
    public class GenericEntity
    {
        #region Variables

        protected Guid? id;
        protected string code;
        protected byte[] version;
        protected DateTimeOffset? createdOn;
        protected DateTimeOffset? updatedOn;
        protected DateTimeOffset? deletedOn;
        protected EntityActionType entityActionType;
        protected double? latitude;
        protected double? longitude;
        protected double? distance;

        #endregion

        #region Properties

        public virtual Guid? Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual byte[] Version
        {
            get { return version; }
            set { version = value; }
        }

        #endregion

        #region Functions

        public virtual void SetDefaults()
        {
        }

        public virtual List<string> GetNaturalKeys()
        {
            return new List<string>();
        }

        public virtual FaultExceptionDetail Validate()
        {
            return new FaultExceptionDetail();
        }

        /// <summary>
        /// True when the entity is there and carries an id.
        /// </summary>
        public static bool HasValue(GenericEntity entity)
        {
            return entity != null && entity.id.HasValue && entity.id.Value != Guid.Empty;
        }

        /// <summary>
        /// The id as an upper-case string, the part natural keys of other entities are built from;
        /// empty when there is no id.
        /// </summary>
        public string GetIdCode()
        {
            return id.HasValue ? id.Value.ToString().ToUpper() : string.Empty;
        }

        protected static decimal NullableToZero(decimal? value)
        {
            return value ?? 0;
        }

        /// <summary>
        /// An empty address is valid only when allowEmpty is set.
        /// </summary>
        protected static bool EmailIsValid(string email, bool allowEmpty)
        {
            if (string.IsNullOrEmpty(email))
                return allowEmpty;

            return Regex.IsMatch(email, @"^(?!\.)(""([^""\r\\]|\\[""\r\\])*""|([-a-z0-9!#$%&'*+/=?^_`{|}~]|(?<!\.)\.)*)(?<!\.)@[a-z0-9][\w\.-]*[a-z0-9]\.[a-z][a-z\.]*[a-z]$", RegexOptions.IgnoreCase);
        }

        #endregion
    }
}
