/*
 * Defines the value sets shared by the library, such as broadcasting system, geometry kind,
 * modification class and polarization. Most of them start at 1, so a default-initialised field of
 * those types holds 0, which names no member. NoticeGroupType, Polarization, PreviousNotice and
 * RxMode start at 0 instead.
 */
namespace GE06UtilLib
{
	/// <summary>
	/// CoordFieldStrength branches on these members to pick trigger field strengths.
	/// </summary>
	public enum BroadcastingSystem
	{
		DVB_T	= 1,
		T_DAB	= 2,
		AnalogueTV = 3
	}

    public enum BtnShown    // for AddNoteDig.cs only
    {
        CalculateReferencePoint = 1,
        AddPoint = 2,
        CalculateContour = 3,
        DrawNewAllot = 4
    }

    public enum CoordExamType
    {
        SingleAssignment = 1,
        SingleAllotment =2,
        SFNAssignmentOnly =3,
        SFNAssignmentWithAllotment =4,
        UndefinedYet =5
    }

    /// <summary>
    /// GeoSite.isIdentical switches on this value to decide which of its fields to compare.
    /// </summary>
    public enum GeoType
    {
        POINT       = 1,
        MULTIPOINT  = 2,
        CIRCLE      = 3,
        ZONE        = 4
    }


    public enum GroupProcedure
    {
        ART4 = 1,
        ART5 = 2,
        Mixed = 3,
        Unknown = 4
    }

    public enum Indicator           
    {
        FsFromTxAndRx  = 1,
        FsFromTxAndDistBear = 2,
        DistanceFromTxAtGivenFs = 3
    }


    public enum Intent              // NoticeGroup
    {
        ADD = 1,
        MODIFY = 2
    }

    /// <summary>
    /// A new PreExamResultType starts as TBDetermined.
    /// </summary>
    public enum ModType             // all PreExamResultType components
    {
        MINOR = 1,
        MAJOR = 2,
        ADMINISTRATIVE = 3,
        TBDeterminedWithCONFORMITY = 4,
        TBDetermined = 5,
        NotApplicable = 6
    }

    public enum NoticeGroupType     // Modifications
    {
        AMEND = 0,
        TB5 = 1,
        TB3 = 2,
        COORD_EXAM = 3,
        CONFORM_ART4 = 4,
        COORD_CHECK = 5,
        COORDCHK_REVIEWQ = 6,
        UNDEFINED = 7
    }

    public enum Polarization
    {
        Unknown = 0,
        Vertical = 1,
        Horizontal = 2,
        Mixed = 3,
        Circular = 4,
        Slant = 5
    }

    /// <summary>
    /// Shares member names with NoticeGroupType but not their values (TB3 is 1 here and 2 there),
    /// so converting between the two must go by name, not by integer cast.
    /// </summary>
    public enum PreviousNotice           // for Modifications sheet only
    {
        AMEND = 0,
        TB3 = 1,
        UNDEFINED = 2
    }

    public enum Procedure
    {
        ART4 = 1,
        ART5 = 2,
        Mixed = 3            //where they are determined when they are loaded
    }

    public enum RxMode
    {
        FixedReception      = 0,
        PortableMobileReception = 1,
        OS                  = 2
    }


}
