/*
 * Converts text to an int, giving 0 whenever parsing fails.
 */
namespace EvreTix.Common {
    public static class DataConverter {
        public static int CLng(string input) {
            int value;
            int.TryParse(input, out value);
            return value;
        }
    }
}
