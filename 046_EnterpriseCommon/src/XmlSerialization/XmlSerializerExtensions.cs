/*
 * Extension helpers that turn objects into XML strings and back through an IXmlSerializer, which
 * is either given directly or looked up from an IXmlSerializerProvider by runtime or destination
 * type. Writing goes through an XmlWriter into a StringBuilder, and reading wraps the string in a
 * StringReader and then an XmlReader. Both directions turn character checking off. The generic
 * overloads and the provider overloads require a result that is non-null and assignable to the
 * expected type. A separate helper replaces characters that XML 1.0 forbids, and unpaired UTF-16
 * surrogates, with a placeholder.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Enterprise.Common.PerformanceMonitoring;

// ReSharper disable CheckNamespace
namespace Enterprise.Common.XmlSerialization
// ReSharper restore CheckNamespace
{
    public static class XmlSerializerExtensions
    {
        #region Serialization

        public static string Serialize(this IXmlSerializerProvider xmlSerializerProvider, object obj)
        {
            // obj is guarded too, because the next overload needs its runtime type.
            AdvancedGuard.CheckValuesNotNull(xmlSerializerProvider, obj);

            return Serialize(xmlSerializerProvider, obj, formatOutput: false);
        }

        public static string Serialize(this IXmlSerializerProvider xmlSerializerProvider, object obj, bool formatOutput)
        {
            AdvancedGuard.CheckValuesNotNull(xmlSerializerProvider, obj);

            // The serializer is chosen by obj's runtime type, so a derived instance held as its
            // base type is written by the derived type's serializer.
            return Serialize(xmlSerializerProvider.Handle(obj.GetType()), obj, formatOutput);
        }

        public static string Serialize(this IXmlSerializer serializer, object obj)
        {
            // Only the serializer is guarded here, so a null obj is passed on to it.
            AdvancedGuard.CheckValuesNotNull(serializer);

            return Serialize(serializer, obj, formatOutput: false);
        }

        public static string Serialize(this IXmlSerializer serializer, object obj, bool formatOutput)
        {
            AdvancedGuard.CheckValuesNotNull(serializer);

            var res = new StringBuilder();

            // With CheckCharacters off, characters outside the XML range are written instead of
            // making the writer throw; Indent turns on pretty-printing when formatOutput is true.
            var settings = new XmlWriterSettings
            {
                CheckCharacters = false,
                Indent = formatOutput
            };

            // The writer is disposed, and so flushed into res, before res is read; reading res
            // inside the using block could miss buffered output.
            using (var writer = XmlWriter.Create(res, settings))
            {
                serializer.Serialize(writer, obj);
            }

            return res.ToString();
        }
        

        #endregion


        #region Deserialization

        public static T Deserialize<T>(this XmlSerializer<T> serializer, string xmlSource)
        {
            AdvancedGuard.CheckValuesNotNull(serializer, xmlSource);

            // The upcast selects the IXmlSerializer overload below; without it this call would
            // resolve back to this same method.
            return Deserialize<T>((IXmlSerializer) serializer, xmlSource);
        }

        public static T Deserialize<T>(this IXmlSerializer serializer, string xmlSource)
        {
            AdvancedGuard.CheckValuesNotNull(serializer, xmlSource);

            using (var stringReader = new StringReader(xmlSource))
            {
                // stringReader is a TextReader, not an XmlReader, so this call resolves to the
                // TextReader extension below, which builds the XmlReader; the result is checked
                // before it is cast to T.
                return ((T) CheckDeserializedObject(serializer.Deserialize(stringReader), typeof(T)));
            }
        }

        public static T Deserialize<T>(this IXmlSerializerProvider xmlSerializerProvider, 
            string xmlSource)
        {
            return ((T) CheckDeserializedObject(xmlSerializerProvider.Deserialize(xmlSource, typeof(T)), typeof(T)));
        }

        public static object Deserialize(this IXmlSerializerProvider xmlSerializerProvider,
            string xmlSource, Type destinationType)
        {
            AdvancedGuard.CheckValuesNotNull(xmlSerializerProvider, xmlSource);

            using (var stringReader = new StringReader(xmlSource))
            {
                var xmlSerializer = xmlSerializerProvider.Handle(destinationType);

                return CheckDeserializedObject(xmlSerializer.Deserialize(stringReader), destinationType);
            }
        }

        /// <summary>
        /// The only check is against destinationType. With T = string and destinationType =
        /// typeof(int), the check passes and this cast then throws.
        /// </summary>
        public static T Deserialize<T>(this IXmlSerializerProvider xmlSerializerProvider, string xmlSource, Type destinationType)
        {
            return ((T) xmlSerializerProvider.Deserialize(xmlSource, destinationType));
        }

        public static object Deserialize(this IXmlSerializer serializer, string xmlSource)
        {
            AdvancedGuard.CheckValuesNotNull(serializer, xmlSource);

            using (var stringReader = new StringReader(xmlSource))
            {
                // This also resolves to the TextReader overload, but the result is returned with
                // no null or type check.
                return serializer.Deserialize(stringReader);
            }
        }

        public static object Deserialize(this IXmlSerializer serializer, TextReader xmlSourceReader)
        {
            AdvancedGuard.CheckValuesNotNull(serializer, xmlSourceReader);

            // Reading mirrors the writer: characters outside the XML range are accepted, and
            // whitespace nodes are kept so text keeps its spacing.
            var settings = new XmlReaderSettings
            {
                CheckCharacters = false,
                IgnoreWhitespace = false
            };

            // Disposing the XmlReader leaves xmlSourceReader open, because CloseInput defaults to
            // false, so the caller keeps ownership of it.
            using (var xmlReader = XmlReader.Create(xmlSourceReader, settings))
            {
                return serializer.Deserialize(xmlReader);
            }
        }
        #endregion

        public static XmlSerializer<T> GetXmlSerializer<T>(this IXmlSerializerProvider serializerProvider)
        {
            AdvancedGuard.CheckValuesNotNull(serializerProvider);

            // Each call builds a new typed wrapper around the provider's serializer for typeof(T).
            return new XmlSerializer<T>(serializerProvider.Handle(typeof(T)));
        }

        public static IXmlSerializer GetXmlSerializer(this IXmlSerializerProvider serializerProvider, Type type)
        {
            AdvancedGuard.CheckValuesNotNull(serializerProvider, type);

            return serializerProvider.Handle(type);
        }

        public static string RemoveInvalidXmlCharacters(this string str)
        {
            return RemoveInvalidXmlCharacters(str, '?');
        }

        public static string RemoveInvalidXmlCharacters(this string str, char invalidCharacersReplacer)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }

            // Pass one maps each character on its own and keeps every surrogate. Pass two replaces
            // surrogates that are not part of a high-then-low pair. With '?', the sequence A,
            // U+0001, B becomes A?B.
            var characters = Array.ConvertAll(str.ToCharArray(),
                item => ReplaceInvalidXmlCharacter(item, invalidCharacersReplacer));

            ReplaceIncompleteUtf16SurrogatePairs(characters, invalidCharacersReplacer);

            return new string(characters);
        }


        private static char ReplaceInvalidXmlCharacter(char character, char invalidCharacersReplacer)
        {
            // Tab, LF, CR, U+0020–U+D7FF, U+E000–U+FFFD and both surrogate ranges are allowed, so
            // any other control character, U+FFFE and U+FFFF are replaced.
            var isValid = character == '\t' || character == '\n' || character == '\r'
                || (' ' <= character && character <= '\uD7FF')
                || ('\uE000' <= character && character <= '\uFFFD')
                || OpensUtf16SurrogatePair(character)
                || ClosesUtf16SurrogatePair(character);

            return isValid ? character : invalidCharacersReplacer;
        }

        private static void ReplaceIncompleteUtf16SurrogatePairs(char[] characters, char invalidCharacersReplacer)
        {
            // The state records whether the previous character was a high surrogate still waiting
            // for its low half.
            var parsingState = SurrogateAwareStringParsingState.Neutral;

            for (int nextIndex = 0; nextIndex != characters.Length; ++nextIndex)
            {
                var nextCharacter = characters[nextIndex];

                switch (parsingState)
                {
                    case SurrogateAwareStringParsingState.Neutral:

                        if (OpensUtf16SurrogatePair(nextCharacter))
                        {
                            parsingState = SurrogateAwareStringParsingState.ExpectingTrailingSurrogate;
                        }
                        else if (ClosesUtf16SurrogatePair(nextCharacter))
                        {
                            characters[nextIndex] = invalidCharacersReplacer;
                        }

                        break;

                    case SurrogateAwareStringParsingState.ExpectingTrailingSurrogate:

                        if (ClosesUtf16SurrogatePair(nextCharacter))
                        {
                            parsingState = SurrogateAwareStringParsingState.Neutral;
                        }
                        else
                        {
                            // The character at nextIndex - 1 is always the waiting high surrogate,
                            // because this state is only entered or kept right after one. For
                            // example, the sequence high, high, low becomes ?, high, low.
                            characters[nextIndex - 1] = invalidCharacersReplacer;

                            // A new high surrogate keeps the state, which now waits on that
                            // surrogate's own low half.
                            if (!OpensUtf16SurrogatePair(nextCharacter))
                            {
                                parsingState = SurrogateAwareStringParsingState.Neutral;
                            }
                        }

                        break;
                }
            }

            // A high surrogate in the last position has nothing to close it. The array is never
            // empty here, because the public caller returns early on empty input.
            if (parsingState == SurrogateAwareStringParsingState.ExpectingTrailingSurrogate)
            {
                characters[characters.Length - 1] = invalidCharacersReplacer;
            }
        }

        private static bool OpensUtf16SurrogatePair(char character)
        {
            return '\uD800' <= character && character <= '\uDBFF';
        }

        private static bool ClosesUtf16SurrogatePair(char character)
        {
            return '\uDC00' <= character && character <= '\uDFFF';
        }

        private enum SurrogateAwareStringParsingState
        {
            Neutral,
            ExpectingTrailingSurrogate
        }

        private static object CheckDeserializedObject(object obj, Type expectedType)
        {
            // A null result from the serializer fails as an invariant violation instead of
            // reaching the caller as null.
            Guard.CheckNotNullInvariant(obj, "Xml serializer returned null object");

            var actualType = obj.GetType();

            // The test is assignability, not equality, so a derived type passes, and
            // typeof(object) accepts any result.
            Guard.CheckInvariant(expectedType.IsAssignableFrom(actualType), "Type of deserialized object returned by xml serializer is bad. " +
                                                                            "It is " + actualType + " but expected type is: " + expectedType);

            return obj;
        }
    }
}
