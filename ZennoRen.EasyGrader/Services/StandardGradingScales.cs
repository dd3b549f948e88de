using System.Collections.Generic;
using ZennoRen.EasyGrader.Model;

namespace ZennoRen.EasyGrader.Services
{
    /// <summary>
    /// The grading scales that need no store.
    /// </summary>
    public static class StandardGradingScales
    {
        /// <summary>
        /// The name of the Standard scale, the default choice.
        /// </summary>
        public const string StandardScaleName = "Standard";

        /// <summary>
        /// The Standard scale, with the bands that the store is seeded with.
        /// </summary>
        public static GradeScale GetStandardScale() => new GradeScale
        {
            Id = 1,
            Name = StandardScaleName,
            Bands = new List<GradeBand>
            {
                new GradeBand { Score = 100, Grade = "A+", Point = 4, Description = "Excellent" },
                new GradeBand { Score = 90, Grade = "A", Point = 4, Description = "Very Good" },
                new GradeBand { Score = 80, Grade = "B", Point = 3, Description = "Good" },
                new GradeBand { Score = 70, Grade = "C", Point = 2, Description = "Satisfactory" },
                new GradeBand { Score = 65, Grade = "D", Point = 1, Description = "Unsatisfactory" },
                new GradeBand { Score = 0, Grade = "F", Point = 0, Description = "Unacceptable" }
            }
        };
    }
}
