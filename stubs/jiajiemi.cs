// Stand-in for the program's membership decoder, whose cipher is not in the code. It decodes
// nothing: every value reads as "0", not a member, so members-only skins stay refused.
namespace norneto
{
    public class jiajiemi
    {
        public string jiemi(string value)
        {
            return "0";
        }
    }
}
