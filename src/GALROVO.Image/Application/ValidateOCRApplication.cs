/*
 * Decides whether OCR text contains an expected phrase by normalizing both texts and scoring them
 * with an edit-distance similarity. ValidateOCR cleans the OCR text and the expected words with
 * CleanText and strips ignored words. It then slides a window the length of the expected text
 * across the OCR text, scoring each window with CalculateSimilarity, which relies on
 * ComputeLevenshteinDistance. Scores run from 0 to 1 in CalculateSimilarity and are scaled to 0 to
 * 100 before being compared with the requested Similarity. The class keeps no state between calls.
 */
using System;
using System.Linq;
using GALROVO.Image.Domain.Entities.REST;
using GALROVO.Image.Domain.Entities.Image;
using GALROVO.Image.Domain.Interfaces;

namespace GALROVO.Image.Application
{
    public class ValidateOCRApplication : IValidateOCRApplication
    {
        /// <summary>
        /// The score is 1 minus the edit distance divided by the longer length, rounded to two
        /// decimals. For KITTEN against SITTING, the distance is 3 and the longer length is 7, so
        /// the score is 1 - 3/7 = 0.57.
        /// </summary>
        public double CalculateSimilarity(string source, string target)
        {
            try
            {
                // Null or empty input scores 0, even when both sides are empty. Identical
                // non-empty strings score 1 without computing the distance.
                if ((source == null) || (target == null)) return 0.0;
                if ((source.Length == 0) || (target.Length == 0)) return 0.0;
                if (source == target) return 1.0;

                int stepsToSame = ComputeLevenshteinDistance(source, target);
                return Math.Round((1.0 - ((double)stepsToSame / Math.Max(source.Length, target.Length))), 2);
            }
            catch (Exception)
            {
                throw;

            }
        }

        /// <summary>
        /// Computes the edit distance by dynamic programming, counting single-character insertions,
        /// deletions and substitutions in a (source length + 1) by (target length + 1) table. A
        /// null on either side returns 0, not the other string's length.
        /// </summary>
        public int ComputeLevenshteinDistance(string source, string target)
        {
            try
            {
                if ((source == null) || (target == null)) return 0;
                if (source == target) return 0;

                int sourceLength = source.Length;
                int targetLength = target.Length;

                // Step 1
                if (sourceLength == 0)
                    return targetLength;

                if (targetLength == 0)
                    return sourceLength;

                int[,] distance = new int[sourceLength + 1, targetLength + 1];

                // Step 2
                for (int i = 0; i <= sourceLength; distance[i, 0] = i++) ;
                // With column zero filled just above, row zero gets distance[0,j] = j, the cost of
                // building the first j target characters from nothing.
                for (int j = 0; j <= targetLength; distance[0, j] = j++) ;

                // distance[i,j] holds the distance between the first i source characters and the
                // first j target characters. Each cell takes the cheapest of a deletion, an
                // insertion, or a substitution that is free when the characters match. The table
                // is filled row by row so all three neighbours are ready.
                for (int i = 1; i <= sourceLength; i++)
                {
                    for (int j = 1; j <= targetLength; j++)
                    {
                        // Step 3
                        int cost = (target[j - 1] == source[i - 1]) ? 0 : 1;

                        // Step 4
                        distance[i, j] = Math.Min(Math.Min(distance[i - 1, j] + 1, distance[i, j - 1] + 1), distance[i - 1, j - 1] + cost);
                    }
                }

                return distance[sourceLength, targetLength];
            }
            catch (Exception)
            {
                throw;
            }
        }

        public OCRResponse ValidateOCR(ValidateOCRParams validateParams)
        {
            try
            {
                var ocr = CleanText(validateParams.OCR);
                // Ignored words arrive as one semicolon-separated string. Each piece is cleaned
                // the same way as the OCR text so spacing and accents match, empty pieces are
                // skipped, and every occurrence is removed. A null list removes nothing.
                foreach (var ignored in (validateParams.IgnoredWords ?? string.Empty).Split(';').Select(CleanText).Where(w => w.Length > 0))
                {
                    ocr = ocr.Replace(ignored, string.Empty);
                }
                var words = CleanText(validateParams.ExpectedWords);
                var similarity = 0.0;

                // Example: for OCR text ABCDEF and expected CDE, window ABC scores 0, BCD scores
                // 33, and CDE scores 100 and stops the loop if 100 meets the threshold. When a
                // window would run past the end, the whole OCR text is scored instead. The score
                // kept is the one from the breaking window or the last iteration, not the highest
                // seen, and empty OCR text leaves it at 0.
                for (int i = 0; i < ocr.Length; i++)
                {
                    if ((i + words.Length) <= ocr.Length)
                    {
                        var part = ocr.Substring(i, words.Length);

                        similarity = CalculateSimilarity(part, words) * 100;

                        if (similarity >= validateParams.Similarity)
                        {
                            break;
                        }
                    }
                    else
                    {
                        similarity = CalculateSimilarity(ocr, words) * 100;
                    }
                }

                // The response echoes the raw OCR text, not the cleaned one.
                return new OCRResponse
                {
                    OCR = validateParams.OCR,
                    Similarity = similarity,
                    Passed = (similarity >= validateParams.Similarity)
                };
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Uppercases first so lowercase accented letters match the uppercase table, then applies
        /// the replacement pairs in index order. A null value throws at ToUpper.
        /// </summary>
        public string CleanText(string value)
        {
            try
            {
                value = value.ToUpper();

                string[,] replacements = new string[100, 2];

                replacements[0, 0] = " ";
                replacements[0, 1] = "";
                replacements[1, 0] = "Ã";
                replacements[1, 1] = "A";
                replacements[2, 0] = "Á";
                replacements[2, 1] = "A";
                replacements[3, 0] = "Ä";
                replacements[3, 1] = "A";
                replacements[4, 0] = "À";
                replacements[4, 1] = "A";
                replacements[5, 0] = "Â";
                replacements[5, 1] = "A";
                replacements[6, 0] = "É";
                replacements[6, 1] = "E";
                replacements[7, 0] = "È";
                replacements[7, 1] = "E";
                replacements[8, 0] = "Ê";
                replacements[8, 1] = "E";
                // Index 31 is filled out of sequence but is still applied, after entry 30, because
                // the loop walks indices in order.
                replacements[31, 0] = "Ë";
                replacements[31, 1] = "E";
                replacements[9, 0] = "1";
                replacements[9, 1] = "I";
                replacements[10, 0] = "Í";
                replacements[10, 1] = "I";
                replacements[11, 0] = "Ì";
                replacements[11, 1] = "I";
                replacements[12, 0] = "Õ";
                replacements[12, 1] = "O";
                replacements[13, 0] = "Ó";
                replacements[13, 1] = "O";
                replacements[14, 0] = "Ò";
                replacements[14, 1] = "O";
                replacements[15, 0] = "Ö";
                replacements[15, 1] = "O";
                replacements[16, 0] = "Ô";
                replacements[16, 1] = "O";
                replacements[17, 0] = "Ü";
                replacements[17, 1] = "U";
                replacements[18, 0] = "Ú";
                replacements[18, 1] = "U";
                replacements[19, 0] = "Ù";
                replacements[19, 1] = "U";
                replacements[20, 0] = "Û";
                replacements[20, 1] = "U";
                replacements[21, 0] = ".";
                replacements[21, 1] = "";
                replacements[22, 0] = ",";
                replacements[22, 1] = "";
                replacements[23, 0] = ":";
                replacements[23, 1] = "";
                replacements[24, 0] = ";";
                replacements[24, 1] = "";
                replacements[25, 0] = "?";
                replacements[25, 1] = "";
                replacements[26, 0] = "!";
                replacements[26, 1] = "";
                replacements[27, 0] = "*";
                replacements[27, 1] = "";
                replacements[28, 0] = "\n";
                replacements[28, 1] = "";
                replacements[29, 0] = "\r";
                replacements[29, 1] = "";
                replacements[30, 0] = "$";
                replacements[30, 1] = "S";

                for (int j = 0; j < replacements.Length; j++)
                {
                    if (replacements[j, 0] == null)
                    {
                        break;
                    }
                    value = value.Replace(replacements[j, 0], replacements[j, 1]);
                }

                return value;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
