// Stand-in for the DSS runtime's attribute library (Microsoft.Dss.Core.Attributes): the attributes the services,
// proxies and transforms put on their classes, fields and assemblies. The runtime in Runtime.cs reads them.
using System;

namespace Microsoft.Dss.Core.Attributes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class DataContractAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class DataMemberAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Class)]
    public class ServicePortAttribute : Attribute
    {
        public ServicePortAttribute() { }
        public ServicePortAttribute(string path) { Path = path; }
        public string Path;
        public bool AllowMultipleInstances;
    }

    /// <summary>
    /// Unlike DSS, which also has a Teardown behavior (used for handlers such as the drop handler),
    /// this stub has only Concurrent and Exclusive.
    /// </summary>
    public enum ServiceHandlerBehavior { Concurrent, Exclusive }

    [AttributeUsage(AttributeTargets.Method)]
    public class ServiceHandlerAttribute : Attribute
    {
        public ServiceHandlerAttribute(ServiceHandlerBehavior behavior) { Behavior = behavior; }
        public ServiceHandlerBehavior Behavior;
    }

    public enum PartnerCreationPolicy { CreateAlways, UseExisting, UseExistingOrCreate }

    [AttributeUsage(AttributeTargets.Field)]
    public class PartnerAttribute : Attribute
    {
        public PartnerAttribute(string name) { Name = name; }
        public string Name;
        public string Contract;
        public PartnerCreationPolicy CreationPolicy;
        public bool Optional;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class InitialStatePartnerAttribute : Attribute
    {
        public bool Optional;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ContractAttribute : Attribute
    {
        public ContractAttribute(string identifier) { Identifier = identifier; }
        public string Identifier;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class AlternateContractAttribute : Attribute
    {
        public AlternateContractAttribute(string identifier) { Identifier = identifier; }
        public string Identifier;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class EmbeddedResourceAttribute : Attribute
    {
        public EmbeddedResourceAttribute(string name) { Name = name; }
        public string Name;
    }

    public enum DssServiceDeclaration { Transform }

    [AttributeUsage(AttributeTargets.Assembly)]
    public class ServiceDeclarationAttribute : Attribute
    {
        public ServiceDeclarationAttribute(DssServiceDeclaration declaration) { Declaration = declaration; }
        public DssServiceDeclaration Declaration;
    }
}
