/*
 * Stores a char-sequence key and an arbitrary-size integer value in readonly fields. The
 * constructor and create fill them, and the dtor_ properties read them back, so a pair never
 * changes once it is built.
 */
using System;
using System.Numerics;
namespace _module {
  public class Pair {
    public readonly Dafny.Sequence<char> _key;
    public readonly BigInteger _value;
    public Pair(Dafny.Sequence<char> key, BigInteger value) {
      this._key = key;
      this._value = value;
    }
    public static Pair create(Dafny.Sequence<char> key, BigInteger value) {
      return new Pair(key, value);
    }
    public Dafny.Sequence<char> dtor_key {
      get {
        return this._key;
      }
    }
    public BigInteger dtor_value {
      get {
        return this._value;
      }
    }
  }
} // end of namespace _module
