namespace GalveVio
{
    /// <summary>
    /// Cообщает воркеру статус
    /// последнего сообщения от мастера
    /// (должен работать или нет)?
    /// Плюс шлет в мастер сообщения
    /// из тасков.
    /// </summary>
    public interface IMasterServices
    {
        /// <summary>
        /// Polled by the shutdown monitor; false cancels the worker's shutdown token.
        /// </summary>
        bool ShouldRun { get; }
        /// <summary>
        /// Sends already formatted output text on to the master.
        /// </summary>
        void WriteRawOutput(string text);
    }

}
