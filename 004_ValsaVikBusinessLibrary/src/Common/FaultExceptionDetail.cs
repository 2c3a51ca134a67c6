/*
 * A fault as the services report it: a code, which may be a format string, the parameters it is
 * formatted with, the resulting message, and the faults found beneath it. Validate methods collect
 * their findings in Items.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Common
{
    [DataContract]
    public class FaultExceptionDetail
    {
        #region Properties

        [DataMember(EmitDefaultValue = false)]
        public string Code { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Message { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public object[] Parameters { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<FaultExceptionDetail> Items { get; set; }

        #endregion

        #region Constructors

        public FaultExceptionDetail()
        {
            Items = new List<FaultExceptionDetail>();
        }

        /// <summary>
        /// The message is the code formatted with the parameters, or the code itself when there are
        /// none.
        /// </summary>
        public FaultExceptionDetail(string code, params object[] parameters) : this()
        {
            Code = code;
            Parameters = parameters;
            Message = parameters != null && parameters.Length > 0 ? string.Format(code, parameters) : code;
        }

        #endregion
    }
}
