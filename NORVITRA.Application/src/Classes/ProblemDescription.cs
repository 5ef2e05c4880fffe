/*
 * Holds the data for each reported problem and the contact details sent with a batch of them.
 * ProblemDescriptionSummary groups several ProblemDescription items under one e-mail and user
 * name, and the submission code walks that list in order to build numbered report fields. Title
 * comes from the ticket number when one is set, otherwise from the names of the problem sources.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media;
using System.Windows;
using NORVITRA.Controls.Common;
using NORVITRA.Application.Helpers;
using Microsoft.TeamFoundation.MVVM;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace NORVITRA.Application.Classes
{
	public class ProblemDescription
	{
        //Comman Information
        public string TicketNumber { get; set; }
        public ObservableCollection<ProblemSource> Problem { get; set; }

        public string Message { get; set;}
        /// <summary>
        /// Returns TicketNumber when it is non-empty; otherwise joins the SourceName of each
        /// Problem entry with " / ", so sources named A and B give "A / B". Problem must be
        /// non-null in that case, or Select throws.
        /// </summary>
        public string Title
        {
            get
            {
                if (!string.IsNullOrEmpty(this.TicketNumber))
                    return this.TicketNumber;
                
                return string.Join(" / ", Problem.Select(p => p.SourceName));
            }
        }
        public string ErrorCode { get; set;}
        

        //Snapshot
        public System.Drawing.Image Snapshot { get; set; }


        //Survey
        public bool IsReproduceText { get; set; }
        public string ReproduceText { get; set; }
        public bool IsSolutionText { get; set; }
        public string SolutionText { get; set; }
        public string Version { get; set; }

        //Bugreport
        public string FilePath { get; set; }
    }

    public class ProblemDescriptionSummary
    {
        public string EMail { get; set; }
        public string UserName { get; set; }

        /// <summary>
        /// Order matters: the submission code numbers fields from the list position, so the first
        /// entry becomes Problem_1.
        /// </summary>
        public List<ProblemDescription> ProblemsDescription { get; set; }
    }
}
