/*
 * Stores the numbers that describe a slice: a situation code, from, to and step, a count and two
 * inverted flags.
 */
namespace PABCSystem_implementation______
{
public class SliceType
{
    internal int situation;
    internal int from;
    internal int to;
    internal int step;
    internal int count;
    internal bool fromInverted;
    internal bool toInverted;
#line 7 "SliceType.pas"
    internal  SliceType(int sit,int f,int t,int st=1)
    {
        Init();
        this.situation=sit;
        this.from=f;
        this.to=t;
        this.fromInverted=false;
        this.toInverted=false;
        this.step=st;
        // Count starts at -1, both flags start false, and step defaults to 1. The parameterless
        // constructor instead leaves count and step at 0.
        this.count=-1;
    }
#line 11 "SliceType.pas"
    protected internal SliceType(){ Init(); }

static SliceType()
{
}
#line 9 "SliceType.pas"
#line 14 "SliceType.pas"
public void Init(){}
}
#line 14 "SliceType.pas"
}
