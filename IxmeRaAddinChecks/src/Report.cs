/*
 * CheckRun gathers what a check run produced: free text lines and structured findings. Each
 * finding is also formatted into Lines as it is added, so LogText keeps findings and text in the
 * order the calls were made. The queries scan Findings in order, and ErrorSummary condenses only
 * the Error findings.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace IxmeRa.AddinChecks
{
    /// <summary>
    /// Fixed marks a problem the run repaired; it is recorded through Fixed().
    /// </summary>
    public enum CheckSeverity { Info, Warning, Error, Fixed }

    public sealed class CheckRun : ICheckLog, ICheckReport
    {
        public sealed class Finding
        {
            public CheckSeverity Severity;
            public string Code;
            public string Title;
            public string Detail;

            public override string ToString()
            {
                // For example, an Error finding gives "[Error] X1: Title - Detail". The " - " part
                // is dropped when Detail is null or empty.
                return string.Format("[{0}] {1}: {2}{3}", Severity, Code, Title,
                    string.IsNullOrEmpty(Detail) ? "" : " - " + Detail);
            }
        }

        public readonly List<string> Lines = new List<string>();
        public readonly List<Finding> Findings = new List<Finding>();

        public void WriteLine(string text) { Lines.Add(text); }
        public void WriteLine(string format, params object[] args) { Lines.Add(string.Format(format, args)); }

        public void Add(CheckSeverity severity, string code, string title, string detail)
        {
            var finding = new Finding { Severity = severity, Code = code, Title = title, Detail = detail };
            Findings.Add(finding);
            Lines.Add(finding.ToString());
        }

        public void Fixed(string code, string title, string detail = null)
        {
            Add(CheckSeverity.Fixed, code, title, detail);
        }

        public bool HasErrors { get { return Has(CheckSeverity.Error); } }
        public bool HasFixes { get { return Has(CheckSeverity.Fixed); } }

        bool Has(CheckSeverity severity)
        {
            foreach (var finding in Findings)
                if (finding.Severity == severity) return true;
            return false;
        }

        /// <summary>
        /// A new list on every get, in the order added, with duplicate codes kept.
        /// </summary>
        public List<string> Codes
        {
            get
            {
                var codes = new List<string>();
                foreach (var finding in Findings)
                    codes.Add(finding.Code);
                return codes;
            }
        }

        public bool HasCode(string code)
        {
            foreach (var finding in Findings)
                if (finding.Code == code) return true;
            return false;
        }

        /// <summary>
        /// Returns the earliest finding with the code, or null when there is none.
        /// </summary>
        public Finding Find(string code)
        {
            foreach (var finding in Findings)
                if (finding.Code == code) return finding;
            return null;
        }

        public string ErrorSummary(int max)
        {
            var builder = new StringBuilder();
            var count = 0;
            foreach (var finding in Findings)
            {
                if (finding.Severity != CheckSeverity.Error) continue;
                // With max 2 and three errors, two titles are listed and the third becomes "...".
                // With exactly max errors, no "..." is added; with max 0, only "..." appears.
                if (count++ == max) { builder.AppendLine("..."); break; }
                builder.Append("- ").AppendLine(finding.Title);
            }
            return builder.ToString().TrimEnd();
        }

        public string LogText
        {
            // Joined with CRLF on any platform, with no trailing line break.
            get { return string.Join("\r\n", Lines.ToArray()); }
        }
    }
}
