namespace PlanningExerciseLib
{
    /// <summary>
    /// A mapping from service type for interference calculation to service type notified in the administrative part. 
    /// </summary>
    public class ServiceTypeMap
    {
        public string system_type_notified;
        public string system_type_for_calc;
        public string with_respect_to;

        /// <summary>
        /// Each instance links one notified system type to the type used in calculations. The third
        /// field's meaning is not shown here.
        /// </summary>
        public ServiceTypeMap(string _system_type_notified, string _system_type_for_calc, string _with_respect_to)
        {
            system_type_notified = _system_type_notified;
            system_type_for_calc = _system_type_for_calc;
            with_respect_to = _with_respect_to;
        }
    }
}
