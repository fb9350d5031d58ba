// Stand-in for Ninject's kernel: the bindings become service descriptors of
// Microsoft.Extensions.DependencyInjection, and the provider is built at the first Get. Dispose
// disposes the provider and the disposable services it made.
using System;
using Microsoft.Extensions.DependencyInjection;
using Ninject.Modules;

namespace Ninject
{
    public class StandardKernel : IKernel
    {
        private readonly IServiceCollection _services = new ServiceCollection();
        private IServiceProvider _provider;

        public StandardKernel(params NinjectModule[] modules)
        {
            foreach (var module in modules)
                module.OnLoad(this);
        }

        public BindingSyntax<T> Bind<T>() => new BindingSyntax<T>(_services);

        public T Get<T>() => (_provider ?? (_provider = _services.BuildServiceProvider())).GetRequiredService<T>();

        public void Dispose() => (_provider as IDisposable)?.Dispose();
    }
}
