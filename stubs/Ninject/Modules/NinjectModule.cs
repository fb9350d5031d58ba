// Stand-in for Ninject's module: Load declares the bindings on the kernel that loads it.
namespace Ninject.Modules
{
    public abstract class NinjectModule
    {
        private IKernel _kernel;

        public abstract void Load();

        public void OnLoad(IKernel kernel)
        {
            _kernel = kernel;
            Load();
        }

        protected BindingSyntax<T> Bind<T>() => _kernel.Bind<T>();
    }
}
