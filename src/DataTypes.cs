/*
 * Lists nine kinds of field content, from Alphanumeric at 0 through Date at 8.
 */
using System;

public enum DataTypes
{
    Alphanumeric,AlphanumericWithSpaces,AlphanumericWithSpecialChars,Numeric,WholeNumber,Boolean,Email,Url,Date
}
