/*
 * Replaces numbered placeholders in a string with supplied integers and strings.
 */
using System;

namespace Dorlavio.Common.Translations
{
    [Serializable]
    public class TranslationParams
    {
        public int[] IntParams = Array.Empty<int>();
        public string[] StringParams = Array.Empty<string>();

        public string Parse(string result)
        {
            // The first parameter has no number: IntParams {5, 7} turns {x} into 5 and {x2} into
            // 7; {x1} is never matched.
            for (var i = 0; i < IntParams.Length; i++)
            {
                var index = "";
                if (i > 0)
                {
                    index = (i + 1).ToString();
                }
                result = result.Replace("{x" + index + "}", IntParams[i].ToString());
            }

            for (var i = 0; i < StringParams.Length; i++)
            {
                var index = "";
                if (i > 0)
                {
                    index = (i + 1).ToString();
                }
                // Strings follow the same scheme with {s}, {s2}; placeholders without a parameter
                // stay as written.
                result = result.Replace("{s" + index + "}", StringParams[i]);
            }

            return result;
        }
    }
}
