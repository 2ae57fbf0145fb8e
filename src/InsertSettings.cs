using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// Settings of a text to insert.
/// </summary>
[Serializable()]
public sealed class InsertSettings : ISerializable
{
    /// <summary>
    /// Field defaults apply only to the empty constructor; the deserializing constructor overwrites
    /// every field with the stored value.
    /// </summary>
    string _insert;
    WhereToInsert _whereToInsert = WhereToInsert.Beginning;
    string[] _terms;
    int _positionToInsert = -1;
    bool _overwrite;

    /// <summary>
    /// different ways to insert a string
    /// </summary>
    public enum WhereToInsert
    {
        Beginning,
        End, 
        SpecificPosition,
        RandomPosition, 
        BeforeText, 
        AfterText
    }

    /// <summary>
    /// empty constructor
    /// </summary>
    public InsertSettings()
    {

    }

    /// <summary>
    /// Constructor that is used to deserialize with.
    /// </summary>
    /// <param name="info">see <see cref="SerializationInfo"/></param>
    /// <param name="context">see <see cref="StreamingContext"/></param>
    public InsertSettings(SerializationInfo info, StreamingContext context)
    {
        // The key names must match those in GetObjectData; renaming one makes existing serialized
        // settings fail to load.
        SetText((string)info.GetValue("reInsert", typeof(string)));
        // The enum is stored by its underlying value, so reordering or inserting WhereToInsert
        // members changes what stored settings mean.
        SetWhereToInsert((WhereToInsert)info.GetValue("reWhereToInsert", typeof(WhereToInsert)));
        // The terms are stored under "reStringVariables"; a null array is stored as null and comes
        // back as null.
        SetTerms((string[])info.GetValue("reStringVariables", typeof(string[])));
        SetPosition((int)info.GetValue("rePositionToInsert", typeof(int)));
        SetOverwrite((bool)info.GetValue("reOverwrite", typeof(bool)));
    }

    /// <summary>
    /// the string to insert
    /// </summary>
    public string GetText()
    {
        return _insert;
    }

    /// <summary>
    /// the string to insert
    /// </summary>
    public void SetText(string insert)
    {
        _insert = insert;
    }

    public bool GetOverwrite()
    {
        return _overwrite;
    }

    public void SetOverwrite(bool overwrite)
    {
        _overwrite = overwrite;
    }

    /// <summary>
    /// position to insert at
    /// </summary>
    public int GetPosition()
    {
        return _positionToInsert;
    }

    /// <summary>
    /// position to insert at
    /// </summary>
    public void SetPosition(int position)
    {
        _positionToInsert = position;
    }

    public string[] GetTerms()
    {
        return _terms;
    }

    public void SetTerms(string[] terms)
    {
        _terms = terms;
    }

    /// <summary>
    /// the unique terms of the separator-joined text, in lowercase
    /// </summary>
    public void SetTermsFromText(string text)
    {
        _terms = AppHelpers.SplitUniqueTerms(text, true);
    }

    /// <summary>
    /// where to insert the string
    /// </summary>
    public WhereToInsert GetWhereToInsert()
    {
        return _whereToInsert;
    }

    /// <summary>
    /// where to insert the string
    /// </summary>
    public void SetWhereToInsert(WhereToInsert where)
    {
        _whereToInsert = where;
    }

    #region Serializer

    /// <summary>
    /// Serialize.
    /// </summary>
    /// <param name="info">see <see cref="SerializationInfo"/></param>
    /// <param name="context">see <see cref="StreamingContext"/></param>
    void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
    {
        info.AddValue("reInsert", GetText());
        info.AddValue("reWhereToInsert", GetWhereToInsert());
        info.AddValue("reStringVariables", GetTerms());
        info.AddValue("rePositionToInsert", GetPosition());
        info.AddValue("reOverwrite", GetOverwrite());
    }
    #endregion
}
