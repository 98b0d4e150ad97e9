// A stand-in for Dafny's runtime library (namespace Dafny), which NuGet does not serve: only
// the members that src/__default.cs calls, written from those callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Numerics;
namespace Dafny {
  public class Sequence<T> {
    private readonly T[] elements;
    private Sequence(T[] elements) {
      this.elements = elements;
    }
    public static Sequence<T> Empty {
      get {
        return new Sequence<T>(new T[0]);
      }
    }
    public static Sequence<T> FromElements(params T[] values)
    {
      return new Sequence<T>((T[])values.Clone());
    }
    public static Sequence<char> FromString(string s)
    {
      return new Sequence<char>(s.ToCharArray());
    }
    public int Count {
      get {
        return elements.Length;
      }
    }
    public T Select(BigInteger i)
    {
      return elements[(int)i];
    }
    public Sequence<T> Concat(Sequence<T> other)
    {
      T[] result = new T[elements.Length + other.elements.Length];
      elements.CopyTo(result, 0);
      other.elements.CopyTo(result, elements.Length);
      return new Sequence<T>(result);
    }
    public Sequence<T> Take(BigInteger n)
    {
      return new Sequence<T>(elements[..(int)n]);
    }
    public Sequence<T> Drop(BigInteger n)
    {
      return new Sequence<T>(elements[(int)n..]);
    }
    public bool Contains(T t)
    {
      return Array.IndexOf(elements, t) >= 0;
    }
    public override bool Equals(object other)
    {
      Sequence<T> that = other as Sequence<T>;
      return that != null && ((IStructuralEquatable)elements).Equals(that.elements, EqualityComparer<T>.Default);
    }
    public override int GetHashCode()
    {
      return ((IStructuralEquatable)elements).GetHashCode(EqualityComparer<T>.Default);
    }
    public override string ToString()
    {
      // Sequences of any other element type give the plain object text here, whereas Dafny's
      // runtime lists the elements in square brackets.
      return elements is char[] chars ? new string(chars) : base.ToString();
    }
  }
  public static class Helpers {
    public static void Print(object x)
    {
      // A null argument throws here, whereas Dafny's runtime prints "null".
      Console.Out.Write(x.ToString());
    }
    // Euclidean: a == b * q + r with 0 <= r < |b|.
    public static BigInteger EuclideanModulus(BigInteger a, BigInteger b)
    {
      BigInteger r = BigInteger.Remainder(a, b);
      return r.Sign < 0 ? r + BigInteger.Abs(b) : r;
    }
    public static BigInteger EuclideanDivision(BigInteger a, BigInteger b)
    {
      return (a - EuclideanModulus(a, b)) / b;
    }
  }
} // end of namespace Dafny
