/*
 * Holds a per-thread set of types; nothing here creates it, so each thread sees null until other
 * code assigns its own set.
 */
using System;
using System.Collections.Generic;
#line 2 "NotPinnableWrapper.pas"

namespace PABCSystem_implementation______
{
public class NotPinnableWrapper
{
    [ThreadStatic]
    internal static HashSet<Type> notPinnableTypes;
#line 1 "NotPinnableWrapper.pas"
#line 9 "NotPinnableWrapper.pas"
public NotPinnableWrapper()
{
    Init();
}
#line 10 "NotPinnableWrapper.pas"

static NotPinnableWrapper()
{
}
#line 6 "NotPinnableWrapper.pas"
#line 11 "NotPinnableWrapper.pas"
public void Init(){}
}
}
