// Stand-in for Ninject's kernel, which NuGet does not serve here: only the members that the worker
// calls, handed on to Microsoft.Extensions.DependencyInjection.
using System;

namespace Ninject
{
    public interface IKernel : IDisposable
    {
        BindingSyntax<T> Bind<T>();
        T Get<T>();
    }
}
