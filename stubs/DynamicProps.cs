/*
 * Stand-in for the DynamicProps library's DynamicPropWrapper, which no registry serves here.
 * Written from FormDriverSetup's calls: it hands the property grid a descriptor of Instance
 * whose properties read and write Instance itself.
 */
using System.ComponentModel;

namespace DynamicProps
{
    public class DynamicPropWrapper
    {
        private object instance;

        public object Instance
        {
            get { return instance; }
            set { instance = value; }
        }

        public ICustomTypeDescriptor DynamicDescriptor
        {
            get { return new InstanceDescriptor(instance); }
        }

        private class InstanceDescriptor : CustomTypeDescriptor
        {
            private readonly object instance;

            public InstanceDescriptor(object _instance)
                : base(TypeDescriptor.GetProvider(_instance).GetTypeDescriptor(_instance))
            {
                instance = _instance;
            }

            public override object GetPropertyOwner(PropertyDescriptor pd)
            {
                return instance;
            }
        }
    }
}
