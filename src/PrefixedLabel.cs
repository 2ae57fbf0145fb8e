using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// This class holds a Prefix
/// </summary>
[Serializable()]
public sealed class PrefixedLabel : ISerializable
{
    string _prefix;
    bool _overwrite;

    /// <summary>
    /// constructor
    /// </summary>
    public PrefixedLabel(string pre)
    {
        _prefix = "." + pre;
    }

    /// <summary>
    /// Constructor that is used to deserialize with.
    /// </summary>
    /// <param name="info">see <see cref="SerializationInfo"/></param>
    /// <param name="context">see <see cref="StreamingContext"/></param>
    public PrefixedLabel(SerializationInfo info, StreamingContext context)
    {
        SetDisplayName((string)info.GetValue("rePrefix", typeof(string)));
        SetActive((bool)info.GetValue("reOverwrite", typeof(bool)));
    }

    public string GetDisplayName()
    {
        return _prefix;
    }

    public void SetDisplayName(string pre)
    {
        _prefix = pre;
    }

    public bool GetActive()
    {
        return _overwrite;
    }

    public void SetActive(bool ove)
    {
        _overwrite = ove;
    }

    #region Serializer

    /// <summary>
    /// Serialize.
    /// </summary>
    /// <param name="info">see <see cref="SerializationInfo"/></param>
    /// <param name="context">see <see cref="StreamingContext"/></param>
    void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
    {
        info.AddValue("reOverwrite", GetActive());
        info.AddValue("rePrefix", GetDisplayName());
    }
    #endregion
}
