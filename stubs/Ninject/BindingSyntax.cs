// Stand-in for Ninject's binding syntax: one binding, kept as one service descriptor of
// Microsoft.Extensions.DependencyInjection; transient unless InSingletonScope is called.
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Ninject
{
    public class BindingSyntax<T>
    {
        private readonly IServiceCollection _services;
        private ServiceDescriptor _descriptor;

        public BindingSyntax(IServiceCollection services)
        {
            _services = services;
        }

        public BindingSyntax<T> To<TImplementation>() where TImplementation : T => To(typeof(TImplementation));

        public BindingSyntax<T> To(Type implementation) =>
            Set(new ServiceDescriptor(typeof(T), implementation, ServiceLifetime.Transient));

        public BindingSyntax<T> ToConstant(T value) => Set(new ServiceDescriptor(typeof(T), value));

        // A constant is a single instance already.
        public BindingSyntax<T> InSingletonScope() => _descriptor.ImplementationType == null
            ? this
            : Set(new ServiceDescriptor(typeof(T), _descriptor.ImplementationType, ServiceLifetime.Singleton));

        private BindingSyntax<T> Set(ServiceDescriptor descriptor)
        {
            _services.Remove(_descriptor);
            _services.Add(_descriptor = descriptor);
            return this;
        }
    }
}
