using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// This class holds an extension
/// </summary>
[Serializable()]
public sealed class PrefixedLabel : ISerializable
{
    string _extension;
    bool _overwrite;

    /// <summary>
    /// constructor
    /// </summary>
    public PrefixedLabel(string extension)
    {
        // Only this constructor adds the dot, e.g. "txt" becomes ".txt"; SetExtension stores the
        // value as given.
        _extension = "." + extension;
    }

    /// <summary>
    /// Constructor that is used to deserialize with.
    /// </summary>
    /// <param name="info">see <see cref="SerializationInfo"/></param>
    /// <param name="context">see <see cref="StreamingContext"/></param>
    public PrefixedLabel(SerializationInfo info, StreamingContext context)
    {
        // The stored value already holds the dot, so SetExtension is used to avoid adding a second
        // one.
        SetExtension((string)info.GetValue("rePrefix", typeof(string)));
        SetOverwrite((bool)info.GetValue("reOverwrite", typeof(bool)));
    }

    public string GetExtension()
    {
        return _extension;
    }

    public void SetExtension(string extension)
    {
        _extension = extension;
    }

    public bool GetOverwrite()
    {
        return _overwrite;
    }

    public void SetOverwrite(bool overwrite)
    {
        _overwrite = overwrite;
    }

    #region Serializer

    /// <summary>
    /// Serialize.
    /// </summary>
    /// <param name="info">see <see cref="SerializationInfo"/></param>
    /// <param name="context">see <see cref="StreamingContext"/></param>
    void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
    {
        info.AddValue("reOverwrite", GetOverwrite());
        info.AddValue("rePrefix", GetExtension());
    }
    #endregion
}
