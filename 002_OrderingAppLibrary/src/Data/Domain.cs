/*
 * Turns model metadata into SQL select lists and into populated objects from column-keyed values.
 * Find resolves a CLR type to its Model by full name. Columns and Create both walk a model's
 * public properties, recursing into any property whose type has its own Model and using Mapping
 * entries for the rest. Select caches the column list on the Model, so later calls reuse it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using OrderingApp.Library.Common;

namespace OrderingApp.Library.Data
{
    [DataContract]
    public class Domain
    {
        private Dictionary<string, Model> _models;

        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<Model> Models { get; set; }

        /// <summary>
        /// Builds the name lookup from Models on the first call only, so models added afterwards
        /// are not seen, and duplicate model names make Dictionary.Add throw. Returns null when no
        /// model has the type's full name.
        /// </summary>
        public Model Find(Type type)
        {
            Model targetModel = null;

            if (_models == null)
            {
                _models = new Dictionary<string, Model>();

                if (Models != null)
                {
                    foreach (Model model in Models)
                    {
                        if (string.IsNullOrEmpty(model.Name) == false)
                        {
                            _models.Add(model.Name, model);
                        }
                    }
                }
            }

            if (_models.ContainsKey(type.FullName))
            {
                targetModel = _models[type.FullName];
            }

            return targetModel;
        }

        /// <summary>
        /// Creates the instance only once a mapped column is present in keyValues or a nested model
        /// property exists, so a row with none of the model's columns yields null. Nested
        /// properties get the recursive result, which may itself be null.
        /// </summary>
        private object Create(Model parent, IDictionary<string, object> keyValues)
        {
            object obj = null;

            if (parent != null && keyValues != null)
            {
                foreach (PropertyInfo info in parent.PropertyInfos)
                {
                    Model model = Find(info.PropertyType);

                    if (model == null)
                    {
                        Mapping mapping = parent.Find(info.Name);

                        if (mapping != null && keyValues.ContainsKey(mapping.Column))
                        {
                            if (obj == null)
                            {
                                obj = Activator.CreateInstance(parent.Type);
                            }

                            info.SetValue(obj, keyValues[mapping.Column], null);
                        }
                    }
                    else
                    {
                        obj = obj ?? Activator.CreateInstance(parent.Type);
                        info.SetValue(obj, Create(model, keyValues), null);
                    }
                }
            }

            return obj;
        }

        /// <summary>
        /// Produces entries like Orders.[Number] for table Orders and column Number. Nested models
        /// contribute with their own Table. The initial model's Ignore list decides which nested
        /// types are skipped, and it is also what stops a cycle of models that refer to each other.
        /// </summary>
        private List<string> Columns(Model parent, Model initial)
        {
            List<string> columns = new List<string>();

            if (parent != null)
            {
                foreach (PropertyInfo info in parent.PropertyInfos)
                {
                    Model model = Find(info.PropertyType);

                    if (model == null)
                    {
                        Mapping mapping = parent.Find(info.Name);

                        if (mapping != null)
                        {
                            columns.Add(string.Format("{0}.[{1}]", parent.Table, mapping.Column));
                        }
                    }
                    else if (initial.Ignored(model.Type) == false)
                    {
                        columns.AddRange(Columns(model, initial));
                    }
                }
            }

            return columns;
        }

        public T Create<T>(Model model, Dictionary<string, object> keyValues)
        {
            return (T)Create(model, keyValues);
        }

        public string Select(Model model)
        {
            string select = Constant.STAR.ToString();

            if (model != null)
            {
                if (model.Columns == null)
                {
                    // Computed only while Columns is null, so the result stays cached on the
                    // model. A null model yields the * wildcard.
                    model.Columns = Columns(model, model);
                    model.Select = string.Join(Constant.COMMA.ToString(), model.Columns);
                }

                select = model.Select;
            }

            return select;
        }
    }
}
