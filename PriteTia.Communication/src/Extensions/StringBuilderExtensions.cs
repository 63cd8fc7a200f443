using System.Text;

namespace PriteTia.Communication
{
    public static class StringBuilderExtensions
    {
        /// <summary>
        /// Appends the formatted text followed by a line terminator.
        /// </summary>
        public static StringBuilder AppendLine(this StringBuilder builder, string format, params object[] args)
        {
            return builder.AppendFormat(format, args).AppendLine();
        }
    }
}
