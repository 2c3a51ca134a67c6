/*
 * Describes how one CLR type maps to a table: Name is the type's full name, Mappings tie
 * properties to columns, and Ignore lists nested types to leave out. Type, PropertyInfos, the
 * mapping lookup and the ignored types are each resolved on first use and cached in the private
 * fields. Columns and Select hold results cached by Domain.Select and carry no DataMember, so they
 * are not serialized.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using OrderingApp.Library.Common;

namespace OrderingApp.Library.Data
{
    [DataContract]
    public class Model
    {
        private Type _type;
        private List<Type> _ignoredTypes;
        private PropertyInfo[] _propertyInfos;
        private Dictionary<string, Mapping> _mappings;

        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Ignore { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Table { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string From { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Insert { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<Mapping> Mappings { get; set; }

        public Type Type
        {
            get
            {
                if (_type == null && (string.IsNullOrEmpty(Name) == false))
                {
                    // Only types defined in this library's assembly resolve. Any other name leaves
                    // Type null, and PropertyInfos then returns null too.
                    _type = Assembly.GetExecutingAssembly().GetType(Name);
                }

                return _type;
            }

        }

        public IEnumerable<PropertyInfo> PropertyInfos
        {
            get
            {
                if (_propertyInfos == null && Type != null)
                {
                    // GetProperties returns the public properties, which is the set Domain walks
                    // both for columns and for object creation.
                    _propertyInfos = Type.GetProperties();
                }

                return _propertyInfos;
            }
        }

        public List<string> Columns { get; set; }

        public string Select { get; set; }

        public Model() { }

        public Model(Type type)
        {
            Name = type.FullName;
        }

        /// <summary>
        /// Built once from Mappings on first use, and a duplicate Property name makes Add throw.
        /// Returns null for an unmapped property.
        /// </summary>
        public Mapping Find(string property)
        {
            Mapping targetMapping = null;

            if (_mappings == null)
            {
                _mappings = new Dictionary<string, Mapping>();

                if (Mappings != null)
                {
                    foreach (Mapping mapping in Mappings)
                    {
                        if (string.IsNullOrEmpty(mapping.Property) == false)
                        {
                            _mappings.Add(mapping.Property, mapping);
                        }
                    }
                }
            }

            if (_mappings.ContainsKey(property))
            {
                targetMapping = _mappings[property];
            }

            return targetMapping;
        }

        public bool Ignored(Type type)
        {
            bool foundMatch = false;

            if (_ignoredTypes == null)
            {
                _ignoredTypes = new List<Type>();

                if (string.IsNullOrEmpty(Ignore) == false)
                {
                    // Ignore is a comma-separated list of full type names that are not trimmed, so
                    // "A, B" looks up " B". Names that do not resolve add a null entry.
                    string[] typeNames = Ignore.Split(new char[] { Constant.COMMA });

                    foreach (string typeName in typeNames)
                    {
                        _ignoredTypes.Add(Assembly.GetExecutingAssembly().GetType(typeName));
                    }
                }
            }

            foreach (Type ignoredType in _ignoredTypes)
            {
                if (type == ignoredType)
                {
                    foundMatch = true;
                }
            }

            return foundMatch;
        }
    }
}
