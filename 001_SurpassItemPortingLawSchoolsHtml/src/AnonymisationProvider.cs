/*
 * Maps candidate references to anonymisation codes and, on request, to a filename-safe form of
 * each code. GetCode looks up a reference and either returns the stored code or calls
 * GetCodeAdaptedForFilename. That method computes the safe form once per candidate and caches it
 * in the dictionary. It also records the form in a set, which MakeUnique checks so that later
 * candidates get distinct names.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Surpass.Export.ExamsHtml
{
    internal class AnonymisationProvider
    {
        private readonly Dictionary<string, Code> _codes =
            new Dictionary<string, Code>();

        private readonly HashSet<string> _adaptedForFilenameCodes = new HashSet<string>();

        public AnonymisationProvider(
            IEnumerable<AnonymisationCode> codes)
        {
            // ToDictionary throws on a repeated candidate reference, so each reference must appear
            // only once in the input.
            _codes = codes.ToDictionary(
                x => x.CandidateRef,
                x => new Code(x.Code, null));
        }

        public string GetCode(
            string candidateRef,
            bool isAdaptedForFilename = false)
        {
            if (!_codes.TryGetValue(candidateRef, out var item))
            {
                throw new InvalidOperationException(
                    $"Anonymisation code for the candidate with reference \"{candidateRef}\" could not be found");
            }

            var value = isAdaptedForFilename
                ? GetCodeAdaptedForFilename(item, candidateRef)
                : item.Source;

            return value;
        }

        private string GetCodeAdaptedForFilename(Code item, string candidateRef)
        {
            if (item.AdaptedForFilename == null)
            {
                var adaptedForFilename = FileUtility.ReplaceUnsupportedChars(item.Source, '_');
                adaptedForFilename = MakeUnique(adaptedForFilename, _adaptedForFilenameCodes);

                _adaptedForFilenameCodes.Add(adaptedForFilename);
                // The record is immutable, so a copy holding the adapted value is written back.
                // Without this, the next call would recompute the name, find it already in the set
                // and give it a numbered suffix.
                item = item with { AdaptedForFilename = adaptedForFilename };
                _codes[candidateRef] = item;
            }

            return item.AdaptedForFilename;
        }

        private static string MakeUnique(string code, HashSet<string> existingCodes)
        {
            var result = code;

            if (!existingCodes.Contains(result))
                return result;

            var index = 1;
            // Example: if "A_B" and "A_B (1)" are both taken, the loop rejects "A_B (1)" and
            // returns "A_B (2)".
            do
            {
                result = $"{code} ({index++})";
            } while (existingCodes.Contains(result));

            return result;
        }

        private record Code(string Source, string AdaptedForFilename);
    }
}
