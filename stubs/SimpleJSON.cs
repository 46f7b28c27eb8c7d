// Replacement for the SimpleJSON library's JSONNode, which src/SimpleJSON/JSON.cs forwards to: a
// small working parser of objects, arrays, strings, numbers, true, false and null into a tree.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SimpleJSON
{
    /// <summary>
    /// A missing member key, or an item index out of range, gives a real null here. SimpleJSON's
    /// indexers instead give a placeholder node that only compares equal to null. So a chained
    /// lookup such as node["a"]["b"] throws NullReferenceException here, where SimpleJSON would
    /// carry on.
    /// </summary>
    public class JSONNode
    {
        readonly Dictionary<string, JSONNode> members;
        readonly List<JSONNode> items;
        readonly string value;

        JSONNode(Dictionary<string, JSONNode> members, List<JSONNode> items, string value)
        {
            this.members = members;
            this.items = items;
            this.value = value;
        }

        /// <summary>A member of an object; null where there is none.</summary>
        public JSONNode this[string key] { get { return members != null && members.TryGetValue(key, out JSONNode n) ? n : null; } }

        /// <summary>An item of an array; null where there is none.</summary>
        public JSONNode this[int index] { get { return items != null && index >= 0 && index < items.Count ? items[index] : null; } }

        /// <summary>The text of a string, number or boolean; empty for null, objects and arrays.</summary>
        public string Value { get { return value ?? ""; } }

        /// <summary>Parses the whole text; malformed text throws FormatException.</summary>
        public static JSONNode Parse(string aJSON)
        {
            int at = 0;
            JSONNode node = ParseValue(aJSON, ref at);
            SkipSpace(aJSON, ref at);
            if (at != aJSON.Length) throw Error(aJSON, at);
            return node;
        }

        static Exception Error(string text, int at)
        {
            return new FormatException("Malformed JSON at " + at + (at < text.Length ? ": '" + text[at] + "'" : ": end of text"));
        }

        static void SkipSpace(string text, ref int at)
        {
            while (at < text.Length && char.IsWhiteSpace(text[at])) at++;
        }

        static void Expect(string text, ref int at, char c)
        {
            SkipSpace(text, ref at);
            if (at >= text.Length || text[at] != c) throw Error(text, at);
            at++;
        }

        static JSONNode ParseValue(string text, ref int at)
        {
            SkipSpace(text, ref at);
            if (at >= text.Length) throw Error(text, at);
            char c = text[at];
            if (c == '{')
            {
                var members = new Dictionary<string, JSONNode>();
                at++;
                SkipSpace(text, ref at);
                if (at < text.Length && text[at] == '}') { at++; return new JSONNode(members, null, null); }
                while (true)
                {
                    SkipSpace(text, ref at);
                    if (at >= text.Length || text[at] != '"') throw Error(text, at);
                    string key = ParseString(text, ref at);
                    Expect(text, ref at, ':');
                    members[key] = ParseValue(text, ref at);
                    SkipSpace(text, ref at);
                    if (at < text.Length && text[at] == ',') { at++; continue; }
                    Expect(text, ref at, '}');
                    return new JSONNode(members, null, null);
                }
            }
            if (c == '[')
            {
                var items = new List<JSONNode>();
                at++;
                SkipSpace(text, ref at);
                if (at < text.Length && text[at] == ']') { at++; return new JSONNode(null, items, null); }
                while (true)
                {
                    items.Add(ParseValue(text, ref at));
                    SkipSpace(text, ref at);
                    if (at < text.Length && text[at] == ',') { at++; continue; }
                    Expect(text, ref at, ']');
                    return new JSONNode(null, items, null);
                }
            }
            if (c == '"') return new JSONNode(null, null, ParseString(text, ref at));
            foreach (string word in new[] { "true", "false", "null" })
                if (string.CompareOrdinal(text, at, word, 0, word.Length) == 0)
                {
                    at += word.Length;
                    return new JSONNode(null, null, word == "null" ? null : word);
                }
            int start = at;
            while (at < text.Length && "+-0123456789.eE".IndexOf(text[at]) >= 0) at++;
            string number = text.Substring(start, at - start);
            if (!double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out _)) throw Error(text, start);
            return new JSONNode(null, null, number);
        }

        static string ParseString(string text, ref int at)
        {
            var sb = new StringBuilder();
            at++;
            while (at < text.Length && text[at] != '"')
            {
                char c = text[at++];
                if (c != '\\') { sb.Append(c); continue; }
                if (at >= text.Length) break;
                char e = text[at++];
                switch (e)
                {
                    case 'n': sb.Append('\n'); break;
                    case 't': sb.Append('\t'); break;
                    case 'r': sb.Append('\r'); break;
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'u':
                        if (at + 4 > text.Length || !int.TryParse(text.Substring(at, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int code))
                            throw Error(text, at);
                        sb.Append((char)code);
                        at += 4;
                        break;
                    default: sb.Append(e); break;
                }
            }
            if (at >= text.Length) throw Error(text, at);
            at++;
            return sb.ToString();
        }
    }
}
