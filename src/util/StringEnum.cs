/*
 * Generic helpers that turn a string or an int into an enum value T. Unknown names make Enum.Parse
 * throw.
 */
namespace SmartGanttConfiguration.util
{
    public class StringEnum
    {
        public static T StringToEnum<T>(string e)
        {
            return (T)System.Enum.Parse(typeof(T), e);
        }

        public static T StringToEnum<T>(string e, bool ignoreCase)
        {
            return (T)System.Enum.Parse(typeof(T), e, ignoreCase);
        }

        /// <summary>
        /// This cast unboxes, so it throws InvalidCastException when T's underlying type isn't int.
        /// Undefined values such as 99 pass through unchecked.
        /// </summary>
        public static T IntToEnum<T>(int e)
        {
            return (T)(object)e;
        }
    }
}
