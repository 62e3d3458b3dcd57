/*
 * Removes every regex match of a placeholder pattern from a text, remembers where each one was,
 * and lets function arguments fill those slots. The constructor fills inserted and StrippedText,
 * and InsertArgs or the indexer assign arguments to slots. FullText rebuilds the text with each
 * argument's DesignName at its slot. GetFromIndex maps a position in that rebuilt text back to the
 * argument shown there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Pelrivex.BatchJobDesigner
{
    public class ReturnableStringManipulator
    {
        /// <summary>
        /// One entry per match, in match order; each pos is an offset into the stripped text, not
        /// the input.
        /// </summary>
        public List<PosArg> inserted;
        private string strippedText;
        
        public int Count
        {
            get { return inserted.Count;}
        }

        public string StrippedText
        {
            get { return strippedText; }
            set { strippedText = value; }
        }

        public ReturnableStringManipulator(string inputText, string lookFor)
        {
            MatchCollection mc = Regex.Matches(inputText, lookFor);
            inserted = new List<PosArg>(mc.Count);
            this.strippedText = inputText;
            // Counts the characters already removed, since each match index refers to the original
            // text. For "Add # to #" with pattern "#", the matches at 4 and 9 give slots at 4 and
            // 8 and the stripped text "Add  to ".
            int EatenBytes = 0;
            foreach(Match m in mc)
            {
                PosArg tmp = new PosArg();
                tmp.pos = m.Index - EatenBytes;
                inserted.Add(tmp);
                this.strippedText = strippedText.Substring(0, m.Index - EatenBytes) + strippedText.Substring(m.Index + m.Length - EatenBytes);
                EatenBytes += m.Length;
            }
        }

        public void InsertArgs(FunctionArgument[] args)
        {
            int currentpos=0;
            for (int i = 0; i < args.Length; i++)
            {
                FunctionArgument arg = args[i];
                if (!arg.HasManyValues)
                {
                    // Arguments with many values take no slot, so i minus currentpos is the slot
                    // index. For arguments a, many, b, a goes to slot 0 and b to slot 1. Arguments
                    // beyond the last slot are ignored.
                    if (inserted.Count == (i - currentpos))
                        return;
                    inserted[i-currentpos].arg = args[i];
                }
                else
                {
                    currentpos++;
                }
            }
        }

        public string FullText
        {
            get 
            {
                string Ans = strippedText;
                // Each inserted name shifts later slots right by its length. With x and y in the
                // example slots 4 and 8, x goes in at 4, then y at 8 + 1, giving "Add x to y".
                // Slots without an argument add nothing.
                int aggregatedLength = 0;
                foreach (PosArg i in inserted)
                {
                    if (i.arg != null)
                    {
                        string tmpDesignName = i.arg.DesignName;
                        Ans = Ans.Substring(0, i.pos + aggregatedLength) + tmpDesignName + Ans.Substring(i.pos + aggregatedLength);
                        aggregatedLength += tmpDesignName.Length;
                    }
                }
                return Ans; 
            }
        }

        public FunctionArgument this[int i]
        {
            // Set-only: puts the argument straight into slot i without skipping many-valued
            // arguments, and throws ArgumentOutOfRangeException if i is not a slot.
            set { inserted[i].arg = value; }
        }

        /// <summary>
        /// Gives the FunctionArgument at which indexed location
        /// is present, if there is no Function Argument at that
        /// point it will return null.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public FunctionArgument GetFromIndex(int index)
        {
            int aggregatedLength = 0;
            foreach (PosArg i in inserted)
            {
                if (i.arg != null)
                {
                    int len = i.arg.DesignName.Length;
                    // Both ends are inclusive, so in "Add x to y" indexes 4 and 5 both return x.
                    // Where two names are adjacent, the earlier one wins.
                    int start = aggregatedLength + i.pos;
                    int slut = aggregatedLength + i.pos + len;
                    // if location accuours between start and slut of 
                    // this position, return this function argument.
                    if (start <= index && index <= slut)
                        return i.arg;
                    aggregatedLength += len;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// One placeholder slot: its offset in the stripped text and the argument shown there, which
    /// stays null until one is assigned.
    /// </summary>
    public class PosArg
    {
        public int pos;
        public FunctionArgument arg;
    }
}
