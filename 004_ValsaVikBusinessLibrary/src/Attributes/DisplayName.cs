/*
 * Declares an attribute that gives a class or a property the caption shown for it.
 */
namespace ValsaVik.Business.Library.Attributes
{
    using System;

    #region DisplayName attribute

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    public sealed class DisplayName : Attribute
    {
        #region Properties

        public string Name { get; private set; }

        #endregion

        #region Ctors

        public DisplayName(string name)
        {
            this.Name = name;
        }

        #endregion
    }

    #endregion
}
