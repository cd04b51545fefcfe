// Stand-in for Melanchall.DryWetMidi (not served here): the small number types DorraTra uses.
namespace Melanchall.DryWetMidi.Common;

/// <summary>A MIDI data value, 0..127.</summary>
public readonly record struct SevenBitNumber : IComparable<SevenBitNumber>
{
    private readonly byte _value;

    public SevenBitNumber(byte value) => _value = value <= 127 ? value : throw new ArgumentOutOfRangeException(nameof(value));

    public static explicit operator SevenBitNumber(int value) => new(checked((byte)value));

    public static implicit operator byte(SevenBitNumber number) => number._value;

    public int CompareTo(SevenBitNumber other) => _value.CompareTo(other._value);

    public override string ToString() => _value.ToString();
}

/// <summary>A MIDI channel, 0..15.</summary>
public readonly record struct FourBitNumber : IComparable<FourBitNumber>
{
    private readonly byte _value;

    public FourBitNumber(byte value) => _value = value <= 15 ? value : throw new ArgumentOutOfRangeException(nameof(value));

    public static explicit operator FourBitNumber(int value) => new(checked((byte)value));

    public static implicit operator byte(FourBitNumber number) => number._value;

    public int CompareTo(FourBitNumber other) => _value.CompareTo(other._value);

    public override string ToString() => _value.ToString();
}
