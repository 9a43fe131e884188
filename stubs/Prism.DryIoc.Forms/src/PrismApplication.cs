// Stands in for Prism.DryIoc.Forms' Prism.DryIoc.PrismApplication (7.x): the Prism application whose
// container is the one in DryIocContainerExtension.cs.
using Prism.Ioc;

namespace Prism.DryIoc
{
    public abstract class PrismApplication : PrismApplicationBase
    {
        protected PrismApplication(IPlatformInitializer initializer = null)
            : base(initializer)
        {
        }

        protected override IContainerExtension CreateContainerExtension() => new DryIocContainerExtension();
    }
}
