/*
 * Declares an attribute that maps a class to an outside service: the method path it is sent to, a
 * prefix, and the format each field is written in ({0} name, {1} value, then item indexes).
 */
namespace ValsaVik.Business.Library.Attributes
{
    using System;

    #region ExternalMapping attribute

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExternalMapping : Attribute
    {
        #region Properties

        public string Method { get; private set; }

        public string Prefix { get; private set; }

        public string Format { get; private set; }

        #endregion

        #region Ctors

        public ExternalMapping(string method, string prefix, string format)
        {
            this.Method = method;
            this.Prefix = prefix;
            this.Format = format;
        }

        #endregion
    }

    #endregion
}
