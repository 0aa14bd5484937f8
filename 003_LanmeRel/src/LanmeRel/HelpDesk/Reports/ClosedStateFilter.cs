/*
 * Report filter choice by closed state: all, unclosed only or closed only.
 */
namespace LanmeRel.HelpDesk.Reports
{
    public enum ClosedStateFilter
    {
        All = 0,
        Unclosed = 1,
        Closed = 2
    }
}
