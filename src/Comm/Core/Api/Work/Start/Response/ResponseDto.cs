/*
 * Plain data classes for one response: Root holds a status code, a reason phrase, date, dialog and
 * error details, plus a Main body that carries one hash string.
 */
using MsgPack.Serialization;
using UnityEngine;

namespace Comm.Core.Api.Work.Start.Response
{
    public class Main
    {
        public Main() { }
        public string hash { get; set; }
    }

    public class Root
    { 
        public Root() { }
        public int status_code { get; set; }
        public string reason_phrase { get; set; }
        public string execute_date { get; set; }
        public string dialog_message { get; set; }
        public string exception_file { get; set; }
        public int exception_line { get; set; }
        public string error_message { get; set; }
        /// <summary>
        /// Stays null until something assigns it.
        /// </summary>
        public Main body { get; set; }
    }
}
