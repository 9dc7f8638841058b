using IxmeRa.Core;

namespace IxmeRa.Statistics.Survival
{
    /// <summary>
    /// Times to event (Time), the variable telling which are censored (Censor; none: every time
    /// is an event) and the factor splitting the subjects into groups (X; none: one group). Its
    /// text names the model, e.g. "Weeks by Treatment".
    /// </summary>
    public class SurvivalModel
    {
        public readonly Variable Time, Censor, X;

        public SurvivalModel(Variable time, Variable censor, Variable x)
        {
            Time = time;
            Censor = censor;
            X = x;
        }

        public override string ToString()
        {
            return X == null ? Time.Quantity.Name : Time.Quantity.Name + " by " + X.Quantity.Name;
        }
    }
}
