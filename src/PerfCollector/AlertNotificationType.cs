/*
 * Defines three enums for alerting: the notification channel, PagerDuty severity and PagerDuty
 * event action. Every member has an explicit number starting at zero.
 */
using TelteFen.Tools.SOLMEVIO;
using System.Text.Json;

namespace TelteFen.Tools.PerfCollector
{
    public enum AlertNotificationType
    {
        PagerDuty = 0,
        SMS = 1,
        Email = 2,
        PagerTree = 3,
        SquadCast = 4
    }


    public enum PagerDuty_Severity
    {
        critical = 0,
        warning = 1,
        error = 2,
        info = 3
    }

    public enum PagerDuty_EventAction
    {
        trigger = 0,
        acknowledge = 1,
        resolve = 2

    }
}
