using System.Collections.Generic;

namespace Server.Lib.ApiInteraction.Abstract
{
    /// <summary>
    /// Контейнер HTTP заголовков
    /// </summary>
    public interface IRequestContainer
    {
        /// <summary>
        /// Read anew on every request, so later changes affect later calls.
        /// </summary>
        IDictionary<string, string> Headers { get; }
    }
}
