/*
 * Counts how often each word occurs in one fixed text and prints the most frequent ones. The text
 * flows through a chain of static calls, each handing its result to the next through an out
 * parameter: FilterCharsAndNormalize lowercases letters and turns every other character into a
 * space, SplitByWhitespace cuts the result on spaces, RemoveStopWords drops listed words,
 * Frequency counts the rest and sorts by count, and PrintTop25 prints up to 25 "word - count"
 * lines. The order matters because splitting looks only at ' ', so newlines and punctuation must
 * already be spaces. Each step builds new Dafny sequences with Concat instead of changing its
 * input.
 */
using System;
using System.Numerics;
namespace _module {
  public class __default {
    public __default() {
    }
    /// <summary>
    /// Reads no input; the only text processed is the literal below.
    /// </summary>
    public static void Main()
    {
      // After filtering, "India\nWild" becomes "india wild" and "suppose;" becomes "suppose ", so
      // the lines run together into one space-separated stream.
      _module.__default.TermFrequency(Dafny.Sequence<char>.FromString("White tigers live mostly in India\nWild lions live mostly in Africa\nSome acquaintance or other, my dear, I suppose; I am sure I do not\nknow."));
    }
    /// <summary>
    /// Runs the pipeline in the order filter, split, remove stop words, count, print; each local
    /// receives the previous step's output.
    /// </summary>
    public static void TermFrequency(Dafny.Sequence<char> txt)
    {
      Dafny.Sequence<char> cleaned = Dafny.Sequence<char>.Empty;
      _module.__default.FilterCharsAndNormalize(txt, out cleaned);
      // Entries are compared as whole lowercase sequences, so they only match because the text has
      // already been lowercased. The single letters remove stray one-character tokens, such as
      // "i".
      Dafny.Sequence<Dafny.Sequence<char>> stopwords = Dafny.Sequence<Dafny.Sequence<char>>.FromElements(Dafny.Sequence<char>.FromString("a"), Dafny.Sequence<char>.FromString("b"), Dafny.Sequence<char>.FromString("c"), Dafny.Sequence<char>.FromString("d"), Dafny.Sequence<char>.FromString("e"), Dafny.Sequence<char>.FromString("f"), Dafny.Sequence<char>.FromString("g"), Dafny.Sequence<char>.FromString("h"), Dafny.Sequence<char>.FromString("i"), Dafny.Sequence<char>.FromString("j"), Dafny.Sequence<char>.FromString("k"), Dafny.Sequence<char>.FromString("l"), Dafny.Sequence<char>.FromString("m"), Dafny.Sequence<char>.FromString("n"), Dafny.Sequence<char>.FromString("o"), Dafny.Sequence<char>.FromString("p"), Dafny.Sequence<char>.FromString("q"), Dafny.Sequence<char>.FromString("r"), Dafny.Sequence<char>.FromString("s"), Dafny.Sequence<char>.FromString("t"), Dafny.Sequence<char>.FromString("u"), Dafny.Sequence<char>.FromString("v"), Dafny.Sequence<char>.FromString("w"), Dafny.Sequence<char>.FromString("x"), Dafny.Sequence<char>.FromString("y"), Dafny.Sequence<char>.FromString("z"), Dafny.Sequence<char>.FromString("a"), Dafny.Sequence<char>.FromString("able"), Dafny.Sequence<char>.FromString("about"), Dafny.Sequence<char>.FromString("across"), Dafny.Sequence<char>.FromString("after"), Dafny.Sequence<char>.FromString("all"), Dafny.Sequence<char>.FromString("almost"), Dafny.Sequence<char>.FromString("also"), Dafny.Sequence<char>.FromString("am"), Dafny.Sequence<char>.FromString("among"), Dafny.Sequence<char>.FromString("an"), Dafny.Sequence<char>.FromString("and"), Dafny.Sequence<char>.FromString("any"), Dafny.Sequence<char>.FromString("are"), Dafny.Sequence<char>.FromString("as"), Dafny.Sequence<char>.FromString("at"), Dafny.Sequence<char>.FromString("be"), Dafny.Sequence<char>.FromString("because"), Dafny.Sequence<char>.FromString("been"), Dafny.Sequence<char>.FromString("but"), Dafny.Sequence<char>.FromString("by"), Dafny.Sequence<char>.FromString("can"), Dafny.Sequence<char>.FromString("cannot"), Dafny.Sequence<char>.FromString("could"), Dafny.Sequence<char>.FromString("dear"), Dafny.Sequence<char>.FromString("did"), Dafny.Sequence<char>.FromString("do"), Dafny.Sequence<char>.FromString("does"), Dafny.Sequence<char>.FromString("either"), Dafny.Sequence<char>.FromString("else"), Dafny.Sequence<char>.FromString("ever"), Dafny.Sequence<char>.FromString("every"), Dafny.Sequence<char>.FromString("for"), Dafny.Sequence<char>.FromString("from"), Dafny.Sequence<char>.FromString("get"), Dafny.Sequence<char>.FromString("got"), Dafny.Sequence<char>.FromString("had"), Dafny.Sequence<char>.FromString("has"), Dafny.Sequence<char>.FromString("have"), Dafny.Sequence<char>.FromString("he"), Dafny.Sequence<char>.FromString("her"), Dafny.Sequence<char>.FromString("hers"), Dafny.Sequence<char>.FromString("him"), Dafny.Sequence<char>.FromString("his"), Dafny.Sequence<char>.FromString("how"), Dafny.Sequence<char>.FromString("however"), Dafny.Sequence<char>.FromString("i"), Dafny.Sequence<char>.FromString("if"), Dafny.Sequence<char>.FromString("in"), Dafny.Sequence<char>.FromString("into"), Dafny.Sequence<char>.FromString("is"), Dafny.Sequence<char>.FromString("it"), Dafny.Sequence<char>.FromString("its"), Dafny.Sequence<char>.FromString("just"), Dafny.Sequence<char>.FromString("least"), Dafny.Sequence<char>.FromString("let"), Dafny.Sequence<char>.FromString("like"), Dafny.Sequence<char>.FromString("likely"), Dafny.Sequence<char>.FromString("may"), Dafny.Sequence<char>.FromString("me"), Dafny.Sequence<char>.FromString("might"), Dafny.Sequence<char>.FromString("most"), Dafny.Sequence<char>.FromString("must"), Dafny.Sequence<char>.FromString("my"), Dafny.Sequence<char>.FromString("neither"), Dafny.Sequence<char>.FromString("no"), Dafny.Sequence<char>.FromString("nor"), Dafny.Sequence<char>.FromString("not"), Dafny.Sequence<char>.FromString("of"), Dafny.Sequence<char>.FromString("off"), Dafny.Sequence<char>.FromString("often"), Dafny.Sequence<char>.FromString("on"), Dafny.Sequence<char>.FromString("only"), Dafny.Sequence<char>.FromString("or"), Dafny.Sequence<char>.FromString("other"), Dafny.Sequence<char>.FromString("our"), Dafny.Sequence<char>.FromString("own"), Dafny.Sequence<char>.FromString("rather"), Dafny.Sequence<char>.FromString("said"), Dafny.Sequence<char>.FromString("say"), Dafny.Sequence<char>.FromString("says"), Dafny.Sequence<char>.FromString("she"), Dafny.Sequence<char>.FromString("should"), Dafny.Sequence<char>.FromString("since"), Dafny.Sequence<char>.FromString("so"), Dafny.Sequence<char>.FromString("some"), Dafny.Sequence<char>.FromString("than"), Dafny.Sequence<char>.FromString("that"), Dafny.Sequence<char>.FromString("the"), Dafny.Sequence<char>.FromString("their"), Dafny.Sequence<char>.FromString("them"), Dafny.Sequence<char>.FromString("then"), Dafny.Sequence<char>.FromString("there"), Dafny.Sequence<char>.FromString("these"), Dafny.Sequence<char>.FromString("they"), Dafny.Sequence<char>.FromString("this"), Dafny.Sequence<char>.FromString("tis"), Dafny.Sequence<char>.FromString("to"), Dafny.Sequence<char>.FromString("too"), Dafny.Sequence<char>.FromString("twas"), Dafny.Sequence<char>.FromString("us"), Dafny.Sequence<char>.FromString("wants"), Dafny.Sequence<char>.FromString("was"), Dafny.Sequence<char>.FromString("we"), Dafny.Sequence<char>.FromString("were"), Dafny.Sequence<char>.FromString("what"), Dafny.Sequence<char>.FromString("when"), Dafny.Sequence<char>.FromString("where"), Dafny.Sequence<char>.FromString("which"), Dafny.Sequence<char>.FromString("while"), Dafny.Sequence<char>.FromString("who"), Dafny.Sequence<char>.FromString("whom"), Dafny.Sequence<char>.FromString("why"), Dafny.Sequence<char>.FromString("will"), Dafny.Sequence<char>.FromString("with"), Dafny.Sequence<char>.FromString("would"), Dafny.Sequence<char>.FromString("yet"), Dafny.Sequence<char>.FromString("you"), Dafny.Sequence<char>.FromString("your"));
      Dafny.Sequence<Dafny.Sequence<char>> words = Dafny.Sequence<Dafny.Sequence<char>>.Empty;
      // Traced on the sample text, the words after filtering begin "white", "tigers", "live",
      // "mostly", "in", "india".
      _module.__default.SplitByWhitespace(cleaned, out words);
      Dafny.Sequence<Dafny.Sequence<char>> cleanedWords = Dafny.Sequence<Dafny.Sequence<char>>.Empty;
      // Of the sample's words, in, some, or, other, my, dear, i, am, do and not are removed, while
      // "mostly" and "sure" stay because only exact matches count.
      _module.__default.RemoveStopWords(words, stopwords, out cleanedWords);
      Dafny.Sequence<_module.Pair> freqMap = Dafny.Sequence<_module.Pair>.Empty;
      // For the sample, live and mostly get count 2 and the other ten remaining words get 1.
      _module.__default.Frequency(cleanedWords, out freqMap);
      _module.__default.PrintTop25(freqMap);
    }
    /// <summary>
    /// Splits only on ' '; other characters, including tabs or newlines, would stay inside a word.
    /// Here they were already replaced with spaces.
    /// </summary>
    public static void SplitByWhitespace(Dafny.Sequence<char> wordLine, out Dafny.Sequence<Dafny.Sequence<char>> resultWords)
    {
      resultWords = Dafny.Sequence<Dafny.Sequence<char>>.Empty;
      Dafny.Sequence<Dafny.Sequence<char>> words = Dafny.Sequence<Dafny.Sequence<char>>.FromElements();
      Dafny.Sequence<char> currentWord = Dafny.Sequence<char>.FromElements();
      BigInteger i;
      i = BigInteger.Zero;
      BigInteger length = new BigInteger((wordLine).Count);
      for (; i < length; i++)
      {
        char c = (wordLine).Select(i);
        if ((c) == (' '))
        {
          // The length check means runs of spaces, and leading or trailing spaces, never produce
          // empty words. An empty or all-space input yields an empty sequence.
          if ((new BigInteger((currentWord).Count)) > (BigInteger.Zero))
          {
            words = (words).Concat(Dafny.Sequence<Dafny.Sequence<char>>.FromElements(currentWord));
            currentWord = Dafny.Sequence<char>.FromElements();
          }
        } else {
          currentWord = (currentWord).Concat(Dafny.Sequence<char>.FromElements(c));
        }
      }
      // Flushes the last word, which has no space after it to end it.
      if ((new BigInteger((currentWord).Count)) > (BigInteger.Zero))
      {
        words = (words).Concat(Dafny.Sequence<Dafny.Sequence<char>>.FromElements(currentWord));
      }
      resultWords = words;
    }
    /// <summary>
    /// Works only on ASCII: 'A'..'Z' are lowercased, 'a'..'z' are kept, and every other character,
    /// including digits, newlines and non-ASCII letters, becomes a single space. The output
    /// therefore has exactly the input's length.
    /// </summary>
    public static void FilterCharsAndNormalize(Dafny.Sequence<char> dataString, out Dafny.Sequence<char> words)
    {
      words = Dafny.Sequence<char>.Empty;
      BigInteger i;
      i = BigInteger.Zero;
      words = Dafny.Sequence<char>.FromString("");
      BigInteger length = new BigInteger((dataString).Count);
      for (; i < length; i++)
      {
        char c;
        // A space is the default, so any character not matched below becomes a word separator.
        c = ' ';
        if ((('a') <= ((dataString).Select(i))) && (((dataString).Select(i)) <= ('z')))
        {
          c = (dataString).Select(i);
        } else if ((('A') <= ((dataString).Select(i))) && (((dataString).Select(i)) <= ('Z')))
        {
          // Adding 32 maps an uppercase ASCII letter to its lowercase form, for example 'W' (87)
          // to 'w' (119).
          c = (char)((dataString).Select(i) + 32);
        }
        if (((c) == (' ')) || ((('a') <= (c)) && ((c) <= ('z'))))
        {
          words = (words).Concat(Dafny.Sequence<char>.FromElements(c));
        }
      }
    }
    /// <summary>
    /// Keeps every word not found in stopWords, in the original order and with duplicates intact.
    /// Each lookup is a linear Contains over the list.
    /// </summary>
    public static void RemoveStopWords(Dafny.Sequence<Dafny.Sequence<char>> words, Dafny.Sequence<Dafny.Sequence<char>> stopWords, out Dafny.Sequence<Dafny.Sequence<char>> cleanedWords)
    {
      cleanedWords = Dafny.Sequence<Dafny.Sequence<char>>.Empty;
      cleanedWords = Dafny.Sequence<Dafny.Sequence<char>>.FromElements();
      BigInteger i;
      i = BigInteger.Zero;
      BigInteger count = new BigInteger((words).Count);
      for (; i < count; i++)
      {
        Dafny.Sequence<char> w;
        w = (words).Select(i);
        if (!((stopWords).Contains(w)))
        {
          cleanedWords = (cleanedWords).Concat(Dafny.Sequence<Dafny.Sequence<char>>.FromElements(w));
        }
      }
    }
    /// <summary>
    /// Builds key/value pairs in order of first appearance, then reorders them by descending count
    /// with a selection sort. Both phases are quadratic in the number of words or distinct words.
    /// </summary>
    public static void Frequency(Dafny.Sequence<Dafny.Sequence<char>> words, out Dafny.Sequence<_module.Pair> freqMap)
    {
      freqMap = Dafny.Sequence<_module.Pair>.Empty;
      freqMap = Dafny.Sequence<_module.Pair>.FromElements();
      BigInteger i;
      i = BigInteger.Zero;
      BigInteger count = new BigInteger((words).Count);
      for (; i < count; i++)
      {
        BigInteger j;
        j = BigInteger.Zero;
        BigInteger found;
        // Works as a flag: it is 1 once the word's existing pair has been updated, and 0
        // otherwise.
        found = BigInteger.Zero;
        Dafny.Sequence<char> targetWord;
        targetWord = (words).Select(i);
        while ((j) < (new BigInteger((freqMap).Count)))
        {
          if ((((freqMap).Select(j)).dtor_key).Equals(targetWord))
          {
            found = BigInteger.One;
            // Sequences are immutable, so the pair at j is replaced by splicing a new pair
            // carrying value + 1 between Take(j) and Drop(j + 1). The break prevents any further
            // scan, since each key appears only once.
            freqMap = ((freqMap).Take(j)).Concat(Dafny.Sequence<_module.Pair>.FromElements(_module.Pair.create(targetWord, ((freqMap).Select(j)).dtor_value + BigInteger.One))).Concat((freqMap).Drop((j) + (BigInteger.One)));
            break;
          }
          j = (j) + (BigInteger.One);
        }
        if ((found) == (BigInteger.Zero))
        {
          // An unseen word is appended with count 1, which keeps the pairs in first-seen order
          // until the sort below.
          freqMap = (freqMap).Concat(Dafny.Sequence<_module.Pair>.FromElements(_module.Pair.create(targetWord, BigInteger.One)));
        }
      }
      BigInteger start;
      start = BigInteger.Zero;
      BigInteger mapCount = new BigInteger((freqMap).Count);
      for (; start < mapCount; start++)
      {
        BigInteger maxIdx;
        maxIdx = start;
        BigInteger k;
        k = (start) + (BigInteger.One);
        // The comparison is strict, so among equal counts the earliest remaining pair is chosen as
        // the maximum.
        while ((k) < (new BigInteger((freqMap).Count)))
        {
          if (((freqMap).Select(maxIdx)).dtor_value < ((freqMap).Select(k)).dtor_value)
          {
            maxIdx = k;
          }
          k = (k) + (BigInteger.One);
        }
        if ((maxIdx) != (start))
        {
          // Swaps the pairs at start and maxIdx by slicing. For example, with [white, tigers,
          // live, …], start 0 and maxIdx 2, the result is [] + [live] + [tigers] + [white] +
          // Drop(3). Because of these swaps, ties do not keep first-seen order: for the sample,
          // the output begins live, mostly, white, tigers, india.
          freqMap = ((freqMap).Take(start)).Concat(Dafny.Sequence<_module.Pair>.FromElements((freqMap).Select(maxIdx))).Concat(((freqMap).Take(maxIdx)).Drop((start) + (BigInteger.One))).Concat(Dafny.Sequence<_module.Pair>.FromElements((freqMap).Select(start))).Concat((freqMap).Drop((maxIdx) + (BigInteger.One)));
        }
      }
    }
    /// <summary>
    /// Maps 0 through 9 to their character digits.
    /// </summary>
    public static void DigitToChar(BigInteger digit, out char r)
    {
      r = 'D';
      // Any value outside 0 through 9 is returned as a space.
      r = ' ';
      if ((digit) == (BigInteger.Zero))
      {
        r = '0';
      } else if ((digit) == (BigInteger.One))
      {
        r = '1';
      } else if ((digit) == (new BigInteger(2)))
      {
        r = '2';
      } else if ((digit) == (new BigInteger(3)))
      {
        r = '3';
      } else if ((digit) == (new BigInteger(4)))
      {
        r = '4';
      } else if ((digit) == (new BigInteger(5)))
      {
        r = '5';
      } else if ((digit) == (new BigInteger(6)))
      {
        r = '6';
      } else if ((digit) == (new BigInteger(7)))
      {
        r = '7';
      } else if ((digit) == (new BigInteger(8)))
      {
        r = '8';
      } else if ((digit) == (new BigInteger(9)))
      {
        r = '9';
      }
    }
    /// <summary>
    /// Stops at whichever comes first, the end of wordFreqs or 25 entries, so a shorter list prints
    /// in full. It relies on wordFreqs already being sorted by descending count.
    /// </summary>
    public static void PrintTop25(Dafny.Sequence<_module.Pair> wordFreqs)
    {
      BigInteger k;
      k = BigInteger.Zero;
      while ((((k) < (new BigInteger((wordFreqs).Count))) && ((k) < (new BigInteger(25)))))
      {
        Dafny.Sequence<char> numStr;
        numStr = Dafny.Sequence<char>.FromElements();
        BigInteger n;
        n = ((wordFreqs).Select(k)).dtor_value;
        // Builds the decimal string by peeling off the lowest digit and prepending it. For 12, the
        // first pass gives digit 2 and "2", then n becomes 1 and gives "12". A value of 0 would
        // give an empty string, but counts from Frequency start at 1.
        while ((n) > (BigInteger.Zero))
        {
          BigInteger digit;
          // For the positive n this loop handles, Euclidean modulus and division agree with
          // ordinary % and /.
          digit = Dafny.Helpers.EuclideanModulus(n, new BigInteger(10));
          n = Dafny.Helpers.EuclideanDivision(n, new BigInteger(10));
          char digitChar;
          _module.__default.DigitToChar(digit, out digitChar);
          numStr = (Dafny.Sequence<char>.FromElements(digitChar)).Concat(numStr);
        }
        // Each line has the form "word - count", for example "live - 2", followed by a newline.
        Dafny.Helpers.Print((((((wordFreqs).Select(k)).dtor_key).Concat(Dafny.Sequence<char>.FromString(" - "))).Concat(numStr)).Concat(Dafny.Sequence<char>.FromString("\n")));
        k = (k) + (BigInteger.One);
      }
    }
  }
} // end of namespace _module
