/*
 * Declares an attribute that names the field a property is exchanged as with an outside service,
 * and whether the value only comes back in the response, is an enum sent as its number, or travels
 * in an HTTP header.
 */
namespace ValsaVik.Business.Library.Attributes
{
    using System;

    #region ExternalReference attribute

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ExternalReference : Attribute
    {
        #region Properties

        public string Name { get; private set; }

        public bool IsResponse { get; private set; }

        public bool IsEnum { get; private set; }

        public bool IsHeader { get; private set; }

        #endregion

        #region Ctors

        public ExternalReference(string name, bool isResponse = false, bool isEnum = false, bool isHeader = false)
        {
            this.Name = name;
            this.IsResponse = isResponse;
            this.IsEnum = isEnum;
            this.IsHeader = isHeader;
        }

        #endregion
    }

    #endregion
}
