/*
 * Stores an integer index and an inverted flag, both set by the two-argument constructor; the
 * value can be replaced later, but the flag can only be read.
 */
namespace PABCSystem
{
public class SystemIndex
{
    internal int val;
    internal bool inverted;
#line 7 "SystemIndex.pas"
    // Constructors
    public SystemIndex(int val,bool inverted)
    // Initialization
    {
        Init();
        this.val=val;
        this.inverted=inverted;
    }
#line 8 "SystemIndex.pas"
    /// <summary>
    /// Leaves the value at 0 and the flag false.
    /// </summary>
    protected internal SystemIndex(){ Init(); }

static SystemIndex()
{
}
#line 3 "SystemIndex.pas"
public int IndexValue{set
{this.val=value;}get
{return val;}}
#line 4 "SystemIndex.pas"
#line 5 "SystemIndex.pas"
public bool IsInverted{get
{return inverted;}}
#line 6 "SystemIndex.pas"
#line 9 "SystemIndex.pas"
public void Init(){}
}
}
