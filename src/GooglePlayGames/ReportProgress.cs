using System;

namespace GooglePlayGames
{
    /// <summary>
    /// Reports progress towards the item with the given id.
    /// </summary>
    /// <param name="id">Identifier of the item.</param>
    /// <param name="progress">Progress value.</param>
    /// <param name="callback">Called with the outcome of the report.</param>
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
