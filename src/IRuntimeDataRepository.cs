/*
 * Supplies the worker's runtime template and config XML as plain text.
 */
using GalveVio.Domain;

namespace GalveVio
{
    public interface IRuntimeDataRepository
    {
        string PlainRuntimeTemplate { get; }
        string PlainConfigXml { get; }
    }
}
