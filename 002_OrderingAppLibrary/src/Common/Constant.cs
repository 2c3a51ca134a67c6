/*
 * Shared literal values: list and wildcard separators, an HTML-formatted exception log template,
 * an identity query, and barcode padding settings.
 */
using System.Collections.Generic;

namespace OrderingApp.Library.Common
{
    public sealed class Constant
    {
        public const char COMMA = ',';
        public const char STAR = '*';

        public const string EXCEPTION_LOG_FORMAT = "<br>Source: {0} <br>Message: {1} <br>Stack trace: {2}";

        public const string SELECT_IDENTITY = "SELECT @@IDENTITY";

        public const int INITIALS_LENGTH = 3;

        public const char BARCODE_LEADING = '0';
        public const int BARCODE_LENGTH = 14;
    }
}
