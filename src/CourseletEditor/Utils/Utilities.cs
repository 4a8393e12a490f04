/*
 * Static helpers for deep copies through JSON, comparing rights, finding the local data folder and
 * turning personal names into ASCII logins and email parts. Role and Group permission checks both
 * compare a stored right with a requested one through RightContainsRight. The name helpers work in
 * stages: loginForName cleans each part with loginPartFromName, joins the parts with a dot and
 * then limits the number of dashes.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace CourseletEditor.Utils
{
    public static class Utilities
    {
        public static T CloneObjectByJson<T>(this T source)
        {
            // A null source returns the default of T; otherwise the copy holds only what Json.NET
            // serializes, so ignored or non-public state is lost.
            if (ReferenceEquals(source, null)) return default(T);

            // initialize inner objects individually
            // for example in default constructor some list property initialized with some values,
            // but in 'source' these items are cleaned -
            // without ObjectCreationHandling.Replace default constructor values will be added to result
            var deserializeSettings = new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace};

            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source), deserializeSettings);
        }

        public static bool RightContainsRight(string right, string contained)
        {
            // A null right, meaning no entry for the module, gives false. _admin is stripped to
            // admin and contains both admin and write; read contains read and the empty request
            // but not write. contained must not be null, since Equals is called on it.
            if (right == null) return false;
            if (right.StartsWith("_"))
            {
                right = right.Substring(1);
            }
            if (right.Equals(contained))
                return true;
            // admin implies write, but no other implication exists, so admin does not contain
            // read.
            if (contained.Equals("write") && right.Equals("admin"))
                return true;
            // An empty request is granted by any non-null right.
            if (contained.Equals(""))
                return true;
            return false;
        }


        public static string ApplicationFolder()
        {
            // If the local application data folder does not exist, a fixed subfolder of the temp
            // path is used instead and created when missing.
            var path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            if (!Directory.Exists(path))
            {
                path = Path.Combine(Path.GetTempPath(), "WWCourselet_AppData");
            }

            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            return path;
        }

        //generates a login from name.
        static HashSet<char> s_Allowed = new HashSet<char>("1234567890abcdefghijklmnopqrstuvwxyz.-");

        public static string createUsername(string input)
        {
            // Only lowercase ASCII letters, digits, dot and dash survive; uppercase letters are
            // dropped, not lowered, so Anna-Maria becomes nna-aria.
            string candidate = new string(input.Where(c => s_Allowed.Contains(c)).ToArray());

            //now ensure we have no more than 3 '-' occurences
            string[] splits = candidate.Split('-');
            // More than three dashes give more than four pieces; the first three pieces keep their
            // dash and the rest are joined directly, so a-b-c-d-e becomes a-b-c-de.
            if (splits.Length > 4)
            {

                StringBuilder builder = new StringBuilder();
                for (int i = 0; i < 3; i++)
                {
                    builder.Append(splits[i]);
                    builder.Append("-");
                }
                //append as usual for the rest
                for (int i = 3; i < splits.Length; i++)
                {
                    builder.Append(splits[i]);
                }

                candidate = builder.ToString();

            }
            return candidate;
        }

        public static string emailString(String inputString)
        {
            // Only the listed lowercase accents are transliterated. The final conversion to ASCII
            // with an empty replacement drops every other non-ASCII character, so Jörg Müller
            // gives Joerg-Mueller, while an uppercase Ö would simply vanish.
            inputString = inputString.Replace(" ", "-");
            inputString = inputString.Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue").Replace("ß", "ss").Replace("á", "a").Replace("à", "a").Replace("í", "i").Replace("ì", "i").Replace("é", "e").Replace("è", "e").Replace("ô", "o").Replace("â", "a");
            inputString = inputString.Replace("#", "");

            return Encoding.ASCII.GetString(Encoding.Convert(Encoding.UTF8, Encoding.GetEncoding(Encoding.ASCII.EncodingName,
            new EncoderReplacementFallback(string.Empty), new DecoderExceptionFallback()),
            Encoding.UTF8.GetBytes(inputString)));
        }

        public static string loginForName(string firstpart, string secondpart)
        {
            string part1 = loginPartFromName(firstpart);
            string part2 = loginPartFromName(secondpart);
            // If one part cleans to empty, the other is used alone without a dot; if both are
            // empty the result is empty.
            string loginstring = part1 + "." + part2;
            if (part1.Equals(""))
            {
                loginstring = part2;
            }
            if (part2.Equals(""))
            {
                loginstring = part1;
            }
            // remove every dash beyond the third one inside the login
            int sections = 0;
            int startposition = 0;
            do
            {
                // After a fourth or later dash is cut out, startposition is not advanced, because
                // the next character has moved into that index; earlier dashes advance it past
                // themselves. The loop ends when IndexOf returns -1, so a-b-c-d-e becomes
                // a-b-c-de.
                startposition = loginstring.IndexOf("-", startposition);
                if (startposition >= 0)
                {
                    sections++;
                    if (sections > 3)
                    {
                        loginstring = loginstring.Substring(0, startposition) + loginstring.Substring(startposition + 1);
                    }
                    else
                    {
                        startposition++;
                    }
                }
            } while (startposition >= 0);

            return loginstring;
        }


        public static string loginPartFromName(string name)
        {
            // The name is lowercased first. Spaces and dots are then removed, underscores and
            // slashes become dashes, and plus becomes the word plus; Anne-Marie Müller, for
            // example, becomes anne-mariemueller.
            name = name.ToLower().Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue").Replace("ß", "ss").Replace("+", "plus").Replace("/", "-")
                .Replace("Þ", "th").Replace("þ", "th").Replace("Ð", "dh").Replace("ð", "dh").Replace("Œ", "oe").Replace("œ", "oe").Replace("Æ", "ae")
                    .Replace("æ", "ae").Replace("µ", "u").Replace(" ", "").Replace(".", "").Replace("_", "-");

            name = Regex.Replace(name, "[éèëêð]", "e");
            //add in missing chars
            name = Regex.Replace(name, "[ÉÈËÊ]", "e");
            name = Regex.Replace(name, "[àâä]", "a");
            name = Regex.Replace(name, "[ÀÁÂÃÄÅ]", "a");
            name = Regex.Replace(name, "[àáâãäå]", "a");
            name = Regex.Replace(name, "[ÙÚÛÜ]", "u");
            name = Regex.Replace(name, "[ùúûüµ]", "u");
            name = Regex.Replace(name, "[òóôõöø]", "o");
            name = Regex.Replace(name, "[ÒÓÔÕÖØ]", "o");
            name = Regex.Replace(name, "[ìíîï]", "i");
            name = Regex.Replace(name, "[šś]", "s");
            name = Regex.Replace(name, "[ŠŚ]", "s");
            name = Regex.Replace(name, "[ñ]", "n");
            name = Regex.Replace(name, "[Ñ]", "n");
            name = Regex.Replace(name, "[ç]", "c");
            name = Regex.Replace(name, "[Ç]", "c");
            name = Regex.Replace(name, "[ÿ]", "y");
            name = Regex.Replace(name, "[Ÿ]", "y");
            name = Regex.Replace(name, "[ž]", "z");
            name = Regex.Replace(name, "[Ž]", "z");
            name = Regex.Replace(name, "[œ]", "oe");
            name = Regex.Replace(name, "[Œ]", "oe");


            //remove invalid characters
            name = Regex.Replace(name, @"[^a-zA-Z0-9-]", string.Empty);
            // The regex just above drops anything outside ASCII letters, digits and dash, such as
            // an apostrophe, so O'Neil gives oneil.
            return name;
        }
    }
}
