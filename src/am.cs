/*
 * Declares an attribute whose constructor takes one string and discards it.
 */
using System;

internal class am : System.Attribute
{
    public am(String e) { }
}
