// Stand-in for Ninject's parameters namespace, which the worker names in using lines only.
namespace Ninject.Parameters
{
    public interface IParameter
    {
    }
}
