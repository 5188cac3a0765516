/*
 * Holds a pair of double bounds, low then high, with value equality, a matching hash and a
 * "low..high" text form.
 */
namespace PABCSystem
{
public class RealRange
{
    internal /*real*/ double l;
    internal /*real*/ double h;
#line 5 "RealRange.pas"

#line 12 "RealRange.pas"
// Constructors
public RealRange(/*real*/ double l,/*real*/ double h)
// Initialization
{
    Init();
    this.l=l;
    this.h=h;
}
#line 14 "RealRange.pas"
protected internal RealRange(){ Init(); }
#line 15 "RealRange.pas"
public  override string ToString()
{
    string tStr;
    /*string;*/
#line 17 "RealRange.pas"
    tStr="";
    // Uses the current culture, so 1.5 and 3 become "1.5..3" where the decimal separator is a dot.
    tStr=string.Format(/*"{0}..{1}"*/"{0}..{1}",this.l,this.h);
    return tStr;
#line 18 "RealRange.pas"
}
#line 20 "RealRange.pas"
public  override bool Equals(object o)
{
    RealRange tObj;
    /*PABCSystem.RealRange*/
#line 21 "RealRange.pas"
    tObj=o as RealRange;
    if(tObj==null) return false;
    // Both bounds must match by ==, so a range with a NaN bound is not equal even to itself.
    return ((this.l)==(tObj.l))&((this.h)==(tObj.h));
#line 22 "RealRange.pas"
}
#line 24 "RealRange.pas"
public  override int GetHashCode()
{

    // XOR makes (1,2) and (2,1) hash alike, and any range with equal bounds hashes to 0.
    return this.l.GetHashCode()^this.h.GetHashCode();
#line 25 "RealRange.pas"
}

static RealRange()
{
}
#line 1 "RealRange.pas"
public double Low{get
{return l;}}
#line 2 "RealRange.pas"
#line 3 "RealRange.pas"
public double High{get
{return h;}}
#line 4 "RealRange.pas"
#line 7 "RealRange.pas"
public void Init(){}
}
#line 7 "RealRange.pas"
}
