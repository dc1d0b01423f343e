/*
 * Resolves text or numbers to defined enum members, falling back to the value -1 for null, unknown
 * or undefined input.
 */
namespace SmartGanttConfiguration.info;

internal static class EnumNames
{
    public static TEnum Parse<TEnum>(string? name) where TEnum : struct, Enum
    {
        // Enum.TryParse also accepts numeric text such as "7", so IsDefined is what rejects
        // undefined numbers.
        return name is not null && Enum.TryParse<TEnum>(name, true, out var raw) && Enum.IsDefined(raw)
            ? raw
            : (TEnum)Enum.ToObject(typeof(TEnum), -1);
    }

    public static TEnum FromNumber<TEnum>(long number) where TEnum : struct, Enum
    {
        var raw = (TEnum)Enum.ToObject(typeof(TEnum), number);
        return Enum.IsDefined(raw) ? raw : (TEnum)Enum.ToObject(typeof(TEnum), -1);
    }
}
