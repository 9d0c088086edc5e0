// Stand-in for Unity's UnityEngine.Behaviour: a component that can be enabled and disabled (own code).
namespace UnityEngine
{
    public class Behaviour : Component
    {
        internal bool disabled;

        public bool enabled
        {
            get => !disabled;
            set
            {
                if (disabled != value)
                {
                    return;
                }
                disabled = !value;
                if (awakeCalled && gameObject.activeInHierarchy)
                {
                    Host.SetEnabledState(this, value);
                }
            }
        }

        public bool isActiveAndEnabled => !disabled && gameObject.activeInHierarchy;

        internal override bool Runs => !disabled;
    }
}
