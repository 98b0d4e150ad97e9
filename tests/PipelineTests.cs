/*
 * Tests the term-frequency pipeline in __default. Each step method is called directly with an out
 * parameter and its result is compared. The printing methods run with Console.Out redirected so
 * that their lines can be captured. Words converts string arrays to sequences of char sequences
 * and back, so assertions can use plain strings.
 */
using System;
using System.IO;
using System.Linq;
using System.Numerics;
using Dafny;
using Xunit;
using _module;

namespace TermFrequency.Tests {
  static class Words {
    public static Sequence<Sequence<char>> Of(params string[] words)
    {
      // Converts each string with FromString, so Of() with no arguments gives an empty sequence.
      return Sequence<Sequence<char>>.FromElements(words.Select(Sequence<char>.FromString).ToArray());
    }
    public static string[] Texts(Sequence<Sequence<char>> words)
    {
      // Reads positions 0 to Count-1 and turns each char sequence back into its text through
      // ToString.
      return Enumerable.Range(0, words.Count).Select(i => words.Select(i).ToString()).ToArray();
    }
  }

  // Every test that captures Console output stands in this one class, so none runs beside another.
  public class PrintedOutputTests {
    static string[] Printed(Action run)
    {
      // The finally restores the saved writer even when run throws, so later tests write to the
      // real console again.
      TextWriter original = Console.Out;
      StringWriter output = new StringWriter();
      Console.SetOut(output);
      try {
        run();
      } finally {
        Console.SetOut(original);
      }
      // Each line ends with a newline, so the text after the last one must be empty.
      string[] lines = output.ToString().Split('\n');
      Assert.Equal("", lines[^1]);
      return lines[..^1];
    }

    [Fact]
    public void MainPrintsTheBuiltInTextsWordsByCount()
    {
      // The count-2 words come first and the count-1 words follow in the order this list fixes, so
      // the test also pins how ties are ordered.
      Assert.Equal(new[] { "live - 2", "mostly - 2", "white - 1", "tigers - 1", "india - 1", "wild - 1", "lions - 1", "africa - 1", "acquaintance - 1", "suppose - 1", "sure - 1", "know - 1" },
        Printed(__default.Main));
    }

    [Fact]
    public void TermFrequencyCountsACallersTextAndPrintsNothingForAnEmptyOne()
    {
      // "DOG" and "dog" must count together, and punctuation and the digit 2 must act as
      // separators. "Cats'" counts as "cats", apart from "cat", and the, a, is and it are expected
      // to be dropped.
      Assert.Equal(new[] { "cat - 3", "dog - 2", "cats - 1", "bird - 1" },
        Printed(() => __default.TermFrequency(Sequence<char>.FromString("The DOG, a cat;\nthe 2 Cats' dog... CAT bird? Is it the cat?"))));
      // Empty input must print no line at all, not even a blank one.
      Assert.Empty(Printed(() => __default.TermFrequency(Sequence<char>.FromString(""))));
    }

    [Fact]
    public void PrintTop25PrintsManyDigitCountsInFullAndStopsAfter25Pairs()
    {
      // w0 gets the four-digit count 1207 and w1 to w29 get 1, which makes 30 pairs, five past the
      // limit.
      Pair[] pairs = Enumerable.Range(0, 30).Select(i => Pair.create(Sequence<char>.FromString("w" + i), i == 0 ? new BigInteger(1207) : BigInteger.One)).ToArray();
      string[] lines = Printed(() => __default.PrintTop25(Sequence<Pair>.FromElements(pairs)));
      // Only w0 to w24 may appear, and the last line checks that the 25th pair is printed with its
      // count of 1.
      Assert.Equal(25, lines.Length);
      Assert.Equal("w0 - 1207", lines[0]);
      Assert.Equal("w24 - 1", lines[24]);
    }
  }

  public class StepTests {
    [Fact]
    public void FilterCharsAndNormalizeLowercasesLettersAndSpacesTheRestKeepingLength()
    {
      Sequence<char> words;
      __default.FilterCharsAndNormalize(Sequence<char>.FromString("Az, 9q\n\u00e9Z@["), out words);
      // Each of the 11 input characters maps to one output character. A becomes a and Z becomes z,
      // while the comma, space, 9, newline, é, @ and [ become spaces. @ and [ sit just outside A
      // to Z in ASCII, so they probe both ends of the range.
      Assert.Equal("az   q  z  ", words.ToString());
    }

    [Fact]
    public void SplitByWhitespaceDropsEmptyWordsAndKeepsTheLast()
    {
      Sequence<Sequence<char>> words;
      // Leading and repeated spaces must give no empty words, and "three", with no space after it,
      // must still come back.
      __default.SplitByWhitespace(Sequence<char>.FromString("  one   two three"), out words);
      Assert.Equal(new[] { "one", "two", "three" }, Words.Texts(words));
    }

    [Fact]
    public void RemoveStopWordsDropsOnlyWholeWordMatches()
    {
      Sequence<Sequence<char>> cleaned;
      // "theme" contains "the" and "cat" contains "at", yet both stay, while both copies of "the"
      // go.
      __default.RemoveStopWords(Words.Of("the", "theme", "at", "cat", "the"), Words.Of("the", "at"), out cleaned);
      Assert.Equal(new[] { "theme", "cat" }, Words.Texts(cleaned));
    }

    [Fact]
    public void FrequencyCountsEachDistinctWordHighestFirst()
    {
      Sequence<Pair> freqMap;
      __default.Frequency(Words.Of("x", "y", "z", "z", "y", "z"), out freqMap);
      // The key concatenates as text because a char sequence's ToString gives its characters.
      Assert.Equal(new[] { "z 3", "y 2", "x 1" }, Enumerable.Range(0, freqMap.Count).Select(i => freqMap.Select(i).dtor_key + " " + freqMap.Select(i).dtor_value));
      __default.Frequency(Words.Of(), out freqMap);
      Assert.Equal(0, freqMap.Count);
    }

    [Fact]
    public void DigitToCharGivesDigitsForZeroToNineAndASpaceOtherwise()
    {
      char r;
      for (int d = 0; d <= 9; d++) {
        __default.DigitToChar(d, out r);
        Assert.Equal((char)('0' + d), r);
      }
      // 10 and -1 lie just outside 0 to 9, so both are expected to give a space.
      __default.DigitToChar(10, out r);
      Assert.Equal(' ', r);
      __default.DigitToChar(-1, out r);
      Assert.Equal(' ', r);
    }
  }
}
