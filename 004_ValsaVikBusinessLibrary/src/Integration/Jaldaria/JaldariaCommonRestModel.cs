using System.Runtime.Serialization;

namespace ValsaVik.Business.Library.Integration.Jaldaria
{
    /// <summary>
    /// Body of a call to the Jaldaria REST endpoints: the model sent, under "Model".
    /// </summary>
    [DataContract]
    public class JaldariaCommonRestModel<T>
    {
        /// <summary>
        /// Model
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public T Model { get; set; }

        public JaldariaCommonRestModel(T model)
        {
            Model = model;
        }
    }
}
