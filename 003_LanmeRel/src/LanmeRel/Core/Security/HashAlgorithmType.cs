/*
 * Numbers hash algorithms from 1, so the default value zero matches none of them.
 */
namespace LanmeRel.Core.Security
{
    public enum T13
    {
        MD5 = 1,

        SHA1 = 2,

        SHA256 = 3,

        SHA384 = 4,

        SHA512 = 5
    }
}
