/*
 * Holds numbering settings: start value, step, a leading-zeros flag, a repeats flag, and an origin
 * and an insert-mode enum, all with custom binary serialization. GetObjectData writes each
 * property under a fixed string key. The deserialization constructor reads the same keys back, so
 * the two key lists must change together.
 */
using System;
using System.Runtime.Serialization;

[Serializable]
public sealed class NumberingOptions : ISerializable
{
    public enum IncrementalFrom
    {
        ListOrder,
        AlphabeticOrder,
        Random,
    };
    public enum InsertIncrementalNumber
    {
        Before,
        After,
        Random,
    };
    private int m_start;
    private int m_incrementStep;
    private bool m_isFixedNumOfDigits;
    private bool m_allowRepeats;
    private IncrementalFrom m_incrementalFrom;
    private InsertIncrementalNumber m_insertIncrementalNumber;

    /// <summary>
    /// Only three fields are set here. LeadingZeros stays false, Origin stays ListOrder and
    /// InsertMode stays Before, the zero values of their types.
    /// </summary>
    public NumberingOptions(int start, int incrementStep, bool allowRepeats)
    {
        m_start = start;
        m_incrementStep = incrementStep;
        m_allowRepeats = allowRepeats;
    }

    // The special constructor is used to deserialize values.
    public NumberingOptions(SerializationInfo info, StreamingContext context)
    {
        // Keys are matched to GetObjectData by string, not by property name: Start travels under
        // "m_LocationToInsertInName" and AllowRepeats under "m_isHexadecimal". GetValue throws a
        // SerializationException if a key is absent from the stream.
        this.Start              = (int)info.GetValue("m_LocationToInsertInName", typeof(int));
        this.Step               = (int)info.GetValue("m_incrementStep", typeof(int));
        this.AllowRepeats       = (bool)info.GetValue("m_isHexadecimal", typeof(bool));
        this.LeadingZeros       = (bool)info.GetValue("m_isFixedNumOfDigits", typeof(bool));
        this.InsertMode         = (InsertIncrementalNumber)info.GetValue("m_insertIncrementalNumber", typeof(InsertIncrementalNumber));
        this.Origin             = (IncrementalFrom)info.GetValue("m_incrementalFrom", typeof(IncrementalFrom));
    }

    public int Start
    {
        get { return m_start; }
        set { m_start = value; }
    }

    public int Step
    {
        get { return m_incrementStep; }
        set { m_incrementStep = value; }
    }

    public bool LeadingZeros
    {
        get { return m_isFixedNumOfDigits; }
        set { m_isFixedNumOfDigits = value; }
    }

    public bool AllowRepeats
    {
        get { return m_allowRepeats; }
        set { m_allowRepeats = value; }
    }

    public IncrementalFrom Origin
    {
        get { return m_incrementalFrom; }
        set { m_incrementalFrom = value; }
    }

    public InsertIncrementalNumber InsertMode
    {
        get { return m_insertIncrementalNumber; }
        set { m_insertIncrementalNumber = value; }
    }

    // Serialization function.
    void System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
    {
        info.AddValue("m_LocationToInsertInName", Start);
        info.AddValue("m_incrementStep", Step);
        info.AddValue("m_isHexadecimal", AllowRepeats);
        info.AddValue("m_isFixedNumOfDigits", LeadingZeros);
        info.AddValue("m_insertIncrementalNumber", InsertMode);
        info.AddValue("m_incrementalFrom", Origin);
    }
}
