/*
 * Holds a fixed table of named curves and publishes it through a static list. Each curve pairs two
 * hard-coded ZedGraph PointPairList series that use the same x values. The constructor calls the
 * factory methods in its list, sorts the resulting SoilCurve objects by name and stores them.
 * Every factory builds a fresh name, label and pair of lists on each call and passes them to the
 * SoilCurve constructor. Because the list is static but filled by the constructor, readers see an
 * empty list until an instance has been created. Each later instance replaces that list with newly
 * built curves.
 */
using System.Collections.Generic;
using System.Linq;
using ZedGraph;

/// <summary>
/// Instances carry no state of their own. Creating one matters only for its effect on the static
/// Curves list.
/// </summary>
internal sealed class CurveCatalog
{

    /// <summary>
    /// Builds every listed curve again on each call. Two constructions therefore produce distinct
    /// SoilCurve and PointPairList objects, even though their numbers match.
    /// </summary>
    public CurveCatalog()
    {
        // OrderBy sorts on SoilCurve.name with the default string comparer, which follows the
        // current culture, and the sort is stable. ToList then creates a new list, and the
        // unsorted literal list is discarded. With these names the two Sor entries end up next to
        // each other, "did not work" before "did work". The three Partial Proton Mix curves come
        // out as 0.25, 0.50, 0.75. No two listed names are equal, so stability never decides an
        // order.
        Curves = (
            new List<SoilCurve>()
            {

                 CreateSeriesPairB(), pcow_com_0C(), pcow_com_1C(), pcow_com_2C(), pcow_rubidium(), pcow_k40(), pcow_atom_i(), pcow_pg(), pcow_cdx(), pcow_glucur(), pcow_gal(), pcow_sor(), pcow_sor_x4(), pcow_cit(), pcow_fum(), pcow_val(), pcow_cys(), pcow_pro(), pcow_chorisma()
             }).OrderBy(item => item.name).ToList();
    }

    /// <summary>
    /// Starts as an empty list. The constructor reassigns it rather than adding to it, so a
    /// reference taken earlier keeps pointing at the older list.
    /// </summary>
    public static List<SoilCurve> Curves = new List<SoilCurve>();

    // COMPLETE RANDOM MIXING MODEL
    public static SoilCurve CreateSeriesPairA()
    {
        // The label is a short parenthesized tag kept apart from the name. Only the name takes
        // part in the catalog's sort.
        string sName = "Complete RMM -all-";
        string sLabel = "(COM-all)";

        // The x values run from 0.0001 to 1.0 in 17 quarter-decade steps, rounded to a few digits.
        // For example, 0.01, 0.0178, 0.0316, 0.0562 and 0.1 stand for 10^-2, 10^-1.75, 10^-1.5,
        // 10^-1.25 and 10^-1. The y values fall from 1.0 to 0.032 and never rise.
        PointPairList PCOW = new PointPairList();
        PCOW.Add(0.0001, (1.0)); PCOW.Add(0.0002, (1.00)); PCOW.Add(0.0003, (0.998)); PCOW.Add(0.0006, (0.993)); PCOW.Add(0.001, (0.977)); PCOW.Add(0.0018, (0.951)); PCOW.Add(0.0032, (0.905)); PCOW.Add(0.0056, (0.839)); PCOW.Add(0.01, (0.746)); PCOW.Add(0.0178, (0.626)); PCOW.Add(0.0316, (0.495)); PCOW.Add(0.0562, (0.364)); PCOW.Add(0.1, (0.244)); PCOW.Add(0.178, (0.158)); PCOW.Add(0.316, (0.092)); PCOW.Add(0.562, (0.052)); PCOW.Add(1.0, (0.032));

        // Uses the same 17 x values as the first list, point for point. Its y values dip from 1.0
        // to 0.991 and then climb to 20.936, so they are not strictly increasing.
        PointPairList FIT = new PointPairList();
        FIT.Add(0.0001, (1.0)); FIT.Add(0.0002, (0.991)); FIT.Add(0.0003, (1.054)); FIT.Add(0.0006, (1.122)); FIT.Add(0.001, (1.337)); FIT.Add(0.0018, (1.639)); FIT.Add(0.0032, (2.04)); FIT.Add(0.0056, (2.890)); FIT.Add(0.01, (3.981)); FIT.Add(0.0178, (5.585)); FIT.Add(0.0316, (7.733)); FIT.Add(0.0562, (10.388)); FIT.Add(0.1, (13.339)); FIT.Add(0.178, (16.412)); FIT.Add(0.316, (19.099)); FIT.Add(0.562, (20.336)); FIT.Add(1.0, (20.936));

        // Passes false as the fifth argument, as every factory in this class does.
        return (new SoilCurve(sName, sLabel, PCOW, FIT, false));
    }

    // COMPLETE RANDOM MIXING MODEL
    public static SoilCurve CreateSeriesPairB()
    {
        // Produces exactly the same point values as CreateSeriesPairA; only the name and label
        // strings differ. Changing the data in one method leaves the other unchanged unless both
        // are edited.
        string sName = "Complete RMM";
        string sLabel = "(COM)";

        PointPairList PCOW = new PointPairList();
        // Uses the same 17-point quarter-decade grid as CreateSeriesPairA. Literals such as 1.000
        // and 1.0 are the same double, so the different formatting between the two methods carries
        // no meaning.
        PCOW.Add(0.0001, (1.000)); PCOW.Add(0.0002, (1.000)); PCOW.Add(0.0003, (0.998)); PCOW.Add(0.0006, (0.993)); PCOW.Add(0.001, (0.977)); PCOW.Add(0.0018, (0.951)); PCOW.Add(0.0032, (0.905)); PCOW.Add(0.0056, (0.839)); PCOW.Add(0.01, (0.746)); PCOW.Add(0.0178, (0.626)); PCOW.Add(0.0316, (0.495)); PCOW.Add(0.0562, (0.364)); PCOW.Add(0.1, (0.244)); PCOW.Add(0.178, (0.158)); PCOW.Add(0.316, (0.092)); PCOW.Add(0.562, (0.052)); PCOW.Add(1.0, (0.032));

        PointPairList FIT = new PointPairList();
        FIT.Add(0.0001, (1.000)); FIT.Add(0.0002, (0.991)); FIT.Add(0.0003, (1.054)); FIT.Add(0.0006, (1.122)); FIT.Add(0.001, (1.337)); FIT.Add(0.0018, (1.639)); FIT.Add(0.0032, (2.04)); FIT.Add(0.0056, (2.890)); FIT.Add(0.01, (3.981)); FIT.Add(0.0178, (5.585)); FIT.Add(0.0316, (7.733)); FIT.Add(0.0562, (10.388)); FIT.Add(0.1, (13.339)); FIT.Add(0.178, (16.412)); FIT.Add(0.316, (19.099)); FIT.Add(0.562, (20.336)); FIT.Add(1.0, (20.936));


        return (new SoilCurve(sName, sLabel, PCOW, FIT, false));
    }

    /// <summary>
    /// First of three Partial Proton Mix curves on the 17-point grid. As the mix value in the name
    /// rises from 0.25 to 0.75, the first series stays at 1.0 for more leading points (4, 6 and
    /// then 8). Its final value also rises: 0.074, 0.153, 0.299.
    /// </summary>
    private SoilCurve pcow_com_0C()
    {
        string sName = "Partial Proton Mix 0.25";
        string sLabel = "(COM-0.25)";

        PointPairList PCOW = new PointPairList();
        // Declines from 1.0 to 0.074. The first value below 1.0 appears at x = 0.001 (0.997).
        PCOW.Add(0.0001, (1.0)); PCOW.Add(0.0002, (1.0)); PCOW.Add(0.0003, (1.0)); PCOW.Add(0.0006, (1.0)); PCOW.Add(0.001, (0.997)); PCOW.Add(0.0018, (0.990)); PCOW.Add(0.0032, (0.968)); PCOW.Add(0.0056, (0.931)); PCOW.Add(0.01, (0.872)); PCOW.Add(0.0178, (0.784)); PCOW.Add(0.0316, (0.671)); PCOW.Add(0.0562, (0.543)); PCOW.Add(0.1, (0.409)); PCOW.Add(0.178, (0.288)); PCOW.Add(0.316, (0.188)); PCOW.Add(0.562, (0.117)); PCOW.Add(1.0, (0.074));

        PointPairList FIT = new PointPairList();
        // Starts at 1.428 and dips slightly to 1.420 at x = 0.0002. It then rises to 18.956 at x =
        // 1.0.
        FIT.Add(0.0001, (1.428)); FIT.Add(0.0002, (1.420)); FIT.Add(0.0003, (1.423)); FIT.Add(0.0006, (1.513)); FIT.Add(0.001, (1.600)); FIT.Add(0.0018, (1.743)); FIT.Add(0.0032, (2.026)); FIT.Add(0.0056, (2.480)); FIT.Add(0.01, (3.095)); FIT.Add(0.0178, (4.113)); FIT.Add(0.0316, (5.643)); FIT.Add(0.0562, (7.744)); FIT.Add(0.1, (10.295)); FIT.Add(0.178, (13.199)); FIT.Add(0.316, (16.085)); FIT.Add(0.562, (18.394)); FIT.Add(1.0, (18.956));


        return (new SoilCurve(sName, sLabel, PCOW, FIT, false));
    }

    /// <summary>
    /// Middle member of the Partial Proton Mix set. It uses the same x grid as its neighbours, so
    /// their points line up index for index.
    /// </summary>
    private SoilCurve pcow_com_1C()
    {
        string sName = "Partial Proton Mix 0.50";
        string sLabel = "(COM-0.50)";

        PointPairList PCOW = new PointPairList();
        PCOW.Add(0.0001, (1.0)); PCOW.Add(0.0002, (1.0)); PCOW.Add(0.0003, (1.0)); PCOW.Add(0.0006, (1.0)); PCOW.Add(0.001, (1.0)); PCOW.Add(0.0018, (1.0)); PCOW.Add(0.0032, (0.996)); PCOW.Add(0.0056, (0.981)); PCOW.Add(0.01, (0.951)); PCOW.Add(0.0178, (0.897)); PCOW.Add(0.0316, (0.821)); PCOW.Add(0.0562, (0.714)); PCOW.Add(0.1, (0.585)); PCOW.Add(0.178, (0.451)); PCOW.Add(0.316, (0.330)); PCOW.Add(0.562, (0.224)); PCOW.Add(1.0, (0.153));

        PointPairList FIT = new PointPairList();
        // Wobbles over the first five points (1.928, 1.920, 1.911, 1.973, 1.965) and then rises
        // steadily to 17.429.
        FIT.Add(0.0001, (1.928)); FIT.Add(0.0002, (1.920)); FIT.Add(0.0003, (1.911)); FIT.Add(0.0006, (1.973)); FIT.Add(0.001, (1.965)); FIT.Add(0.0018, (2.037)); FIT.Add(0.0032, (2.142)); FIT.Add(0.0056, (2.348)); FIT.Add(0.01, (2.773)); FIT.Add(0.0178, (3.346)); FIT.Add(0.0316, (4.330)); FIT.Add(0.0562, (5.778)); FIT.Add(0.1, (7.759)); FIT.Add(0.178, (10.214)); FIT.Add(0.316, (12.931)); FIT.Add(0.562, (15.617)); FIT.Add(1.0, (17.429));


        return (new SoilCurve(sName, sLabel, PCOW, FIT, false));
    }

    /// <summary>
    /// Highest mix value in the set. The first series holds 1.0 up to x = 0.0056. The second series
    /// bottoms out at 2.393 at x = 0.001 before climbing to 13.704.
    /// </summary>
    private SoilCurve pcow_com_2C()
    {
        string sName = "Partial Proton Mix 0.75";
        string sLabel = "(COM-0.75)";

        PointPairList PCOW = new PointPairList();
        PCOW.Add(0.0001, (1.0)); PCOW.Add(0.0002, (1.0)); PCOW.Add(0.0003, (1.0)); PCOW.Add(0.0006, (1.0)); PCOW.Add(0.001, (1.0)); PCOW.Add(0.0018, (1.0)); PCOW.Add(0.0032, (1.0)); PCOW.Add(0.0056, (1.0)); PCOW.Add(0.01, (0.996)); PCOW.Add(0.0178, (0.976)); PCOW.Add(0.0316, (0.937)); PCOW.Add(0.0562, (0.877)); PCOW.Add(0.1, (0.785)); PCOW.Add(0.178, (0.671)); PCOW.Add(0.316, (0.536)); PCOW.Add(0.562, (0.408)); PCOW.Add(1.0, (0.299));

        PointPairList FIT = new PointPairList();
        FIT.Add(0.0001, (2.500)); FIT.Add(0.0002, (2.491)); FIT.Add(0.0003, (2.411)); FIT.Add(0.0006, (2.402)); FIT.Add(0.001, (2.393)); FIT.Add(0.0018, (2.411)); FIT.Add(0.0032, (2.446)); FIT.Add(0.0056, (2.545)); FIT.Add(0.01, (2.662)); FIT.Add(0.0178, (2.937)); FIT.Add(0.0316, (3.365)); FIT.Add(0.0562, (4.119)); FIT.Add(0.1, (5.279)); FIT.Add(0.178, (6.966)); FIT.Add(0.316, (9.111)); FIT.Add(0.562, (11.421)); FIT.Add(1.0, (13.704));


        return (new SoilCurve(sName, sLabel, PCOW, FIT, false));
    }

    /// <summary>
    /// Uses a coarser half-decade grid of 11 points: 0.0001, 0.0003, 0.0010, 0.0032 and so on up to
    /// 10.0. It reaches past 1.0, where the curves above stop.
    /// </summary>
    private SoilCurve pcow_rubidium()
    {
        string sName = "Rubidium";
        string sLabel = "(Rubidium)";

        PointPairList PCOW = new PointPairList();
        // Stays at 1.0 through x = 0.0010. It is then held at 0.2380 for x = 1.0, 3.16 and 10.0,
        // so the last three points form a flat tail.
        PCOW.Add(0.0001, 1.0000); PCOW.Add(0.0003, 1.0000); PCOW.Add(0.0010, 1.0000); PCOW.Add(0.0032, 0.9790); PCOW.Add(0.0100, 0.9410); PCOW.Add(0.0316, 0.8390); PCOW.Add(0.1000, 0.6560); PCOW.Add(0.3160, 0.4290); PCOW.Add(1.0000, 0.2380); PCOW.Add(3.1600, 0.2380); PCOW.Add(10.0000, 0.2380);

        PointPairList FIT = new PointPairList();
        // Matches the second series in pcow_k40 value for value, and likewise stays at 21.000 from
        // x = 1.0 onward.
        FIT.Add(0.0001, 0.240); FIT.Add(0.0003, 0.440); FIT.Add(0.0010, 0.800); FIT.Add(0.0032, 1.460); FIT.Add(0.0100, 2.800); FIT.Add(0.0316, 5.310); FIT.Add(0.1000, 9.800); FIT.Add(0.3160, 15.740); FIT.Add(1.0000, 21.000); FIT.Add(3.1600, 21.000); FIT.Add(10.0000, 21.000);

        return (new SoilCurve(sName, sLabel, PCOW, FIT, false));
    }

    /// <summary>
    /// Shares the 11-point half-decade grid and the entire second series with pcow_rubidium. Only
    /// the name, label and first series set the two curves apart.
    /// </summary>
    private SoilCurve pcow_k40()
    {
        string sName = "K-40";
        string sLabel = "(K-40)";

        PointPairList PCOW = new PointPairList();
        // Falls faster than the rubidium series at the same x: for example, 0.8500 against 0.9410
        // at x = 0.01. It levels off at 0.0800 from x = 1.0.
        PCOW.Add(0.0001, 1.0000); PCOW.Add(0.0003, 1.0000); PCOW.Add(0.0010, 0.9900); PCOW.Add(0.0032, 0.9550); PCOW.Add(0.0100, 0.8500); PCOW.Add(0.0316, 0.6280); PCOW.Add(0.1000, 0.3700); PCOW.Add(0.3160, 0.1760); PCOW.Add(1.0000, 0.0800); PCOW.Add(3.1600, 0.0800); PCOW.Add(10.0000, 0.0800);

        PointPairList FIT = new PointPairList();
        FIT.Add(0.0001, 0.240); FIT.Add(0.0003, 0.440); FIT.Add(0.0010, 0.800); FIT.Add(0.0032, 1.460); FIT.Add(0.0100, 2.800); FIT.Add(0.0316, 5.310); FIT.Add(0.1000, 9.800); FIT.Add(0.3160, 15.740); FIT.Add(1.0000, 21.000); FIT.Add(3.1600, 21.000); FIT.Add(10.0000, 21.000);

        return (new SoilCurve(sName, sLabel, PCOW, FIT, false));
    }

    /// <summary>
    /// Uses 9 points of the half-decade grid and stops at x = 1.0, where the rubidium and K-40
    /// curves go on to 10.0.
    /// </summary>
    private SoilCurve pcow_atom_i()
    {
        string sName = "Heavy Atom(I)";
        string sLabel = "(Atom-I)";

        PointPairList PCOW = new PointPairList();
        // Leaves 1.0 already at the second point (0.9900 at x = 0.0003) and has no flat tail.
        PCOW.Add(0.0001, 1.0000); PCOW.Add(0.0003, 0.9900); PCOW.Add(0.0010, 0.9600); PCOW.Add(0.0032, 0.8800); PCOW.Add(0.0100, 0.7400); PCOW.Add(0.0316, 0.5200); PCOW.Add(0.1000, 0.2900); PCOW.Add(0.3160, 0.1500); PCOW.Add(1.0000, 0.0600);

        PointPairList FIT = new PointPairList();
        // Rises at every point, from 0.500 to 21.500.
        FIT.Add(0.0001, 0.500); FIT.Add(0.0003, 0.600); FIT.Add(0.0010, 0.800); FIT.Add(0.0032, 1.400); FIT.Add(0.0100, 2.800); FIT.Add(0.0316, 5.300); FIT.Add(0.1000, 10.000); FIT.Add(0.3160, 15.800); FIT.Add(1.0000, 21.500);

        return (new SoilCurve(sName, sLabel, PCOW, FIT, false));
    }

    /// <summary>
    /// Switches to a 1-2-5 grid (0.0001, 0.0002, 0.0005, 0.001, ...). Every later factory also uses
    /// this grid, with either 15 points ending at 5.0 or 16 points ending at 10.0. This one has 16
    /// points.
    /// </summary>
    private SoilCurve pcow_pg()
    {
        string sName = "DIPROPYLENE GLYKOL (PG)";
        string sLabel = "(PG)";

        PointPairList PCOW = new PointPairList();
        // The only first series in the class that never reaches 1.0. It begins at 0.9960 and ends
        // at 0.0050 at x = 10.0.
        PCOW.Add(0.0001, 0.9960); PCOW.Add(0.0002, 0.9921); PCOW.Add(0.0005, 0.9805); PCOW.Add(0.001, 0.9620); PCOW.Add(0.0020, 0.9275); PCOW.Add(0.0050, 0.8410); PCOW.Add(0.0100, 0.7359); PCOW.Add(0.0200, 0.6052); PCOW.Add(0.0500, 0.4317); PCOW.Add(0.1000, 0.3125); PCOW.Add(0.2000, 0.1984); PCOW.Add(0.5000, 0.0909); PCOW.Add(1.0000, 0.0476); PCOW.Add(2.0000, 0.0244); PCOW.Add(5.0000, 0.0099); PCOW.Add(10.0000, 0.0050);

        PointPairList FIT = new PointPairList();
        // Values carry four decimals and rise at every point, from 0.9488 to 18.5492.
        FIT.Add(0.0001, 0.9488); FIT.Add(0.0002, 1.0373); FIT.Add(0.0005, 1.2392); FIT.Add(0.001, 1.4981); FIT.Add(0.0020, 1.9051); FIT.Add(0.0050, 2.8048); FIT.Add(0.0100, 3.8938); FIT.Add(0.0200, 5.4535); FIT.Add(0.0500, 8.2823); FIT.Add(0.1000, 10.7935); FIT.Add(0.2000, 13.2290); FIT.Add(0.5000, 15.7585); FIT.Add(1.0000, 17.0087); FIT.Add(2.0000, 17.7859); FIT.Add(5.0000, 18.3385); FIT.Add(10.0000, 18.5492);

        return (new SoilCurve(sName, sLabel, PCOW, FIT, false));
    }

    /// <summary>
    /// Uses 15 points ending at 5.0. The name literal includes a trailing space, and the catalog
    /// sorts on that full string.
    /// </summary>
    private SoilCurve pcow_cdx()
    {
        string sName = "Cdx did not work alone in glycolys biosynthesys, agmt(17) ";
        string sLabel = "(Cdx)";

        PointPairList PCOW = new PointPairList();
        // Drops quickly: it is already 0.8720 at x = 0.001 and reaches 0.0270 at x = 5.0.
        PCOW.Add(0.0001, 1.000); PCOW.Add(0.0002, 0.987); PCOW.Add(0.0005, 0.9370); PCOW.Add(0.001, 0.8720); PCOW.Add(0.0020, 0.7830); PCOW.Add(0.0050, 0.6530); PCOW.Add(0.0100, 0.5500); PCOW.Add(0.0200, 0.4340); PCOW.Add(0.0500, 0.2930); PCOW.Add(0.1000, 0.2000); PCOW.Add(0.2000, 0.1320); PCOW.Add(0.5000, 0.0720); PCOW.Add(1.0000, 0.0490); PCOW.Add(2.0000, 0.0360); PCOW.Add(5.0000, 0.0270);

        PointPairList FIT = new PointPairList();
        // Equal value for value to the second series in pcow_gal, although a few literals are
        // written differently (5.3 against 5.30).
        FIT.Add(0.0001, 0.500); FIT.Add(0.0002, 0.800); FIT.Add(0.0005, 1.3); FIT.Add(0.0010, 1.9); FIT.Add(0.0020, 2.5); FIT.Add(0.0050, 3.7); FIT.Add(0.0100, 5.3); FIT.Add(0.0200, 7.7); FIT.Add(0.0500, 12.0); FIT.Add(0.1000, 15.3); FIT.Add(0.2000, 18.7); FIT.Add(0.5000, 22.6); FIT.Add(1.0000, 24.4); FIT.Add(2.0000, 25.9); FIT.Add(5.0000, 27.3);

        return (new SoilCurve(sName, sLabel, PCOW, FIT, false));
    }

    /// <summary>
    /// Uses the same 15-point grid as pcow_cdx. The first series is exactly 0.5000 at x = 0.0200.
    /// </summary>
    private SoilCurve pcow_glucur()
    {
        string sName = "Glucuronato did not work in glucoronide biosynthesy, agmt(18)";
        string sLabel = "(Glucur)";

        PointPairList PCOW = new PointPairList();
        PCOW.Add(0.0001, 1.0000); PCOW.Add(0.0002, 0.9940); PCOW.Add(0.0005, 0.9660); PCOW.Add(0.001, 0.9260); PCOW.Add(0.0020, 0.8720); PCOW.Add(0.0050, 0.7560); PCOW.Add(0.0100, 0.6310); PCOW.Add(0.0200, 0.5000); PCOW.Add(0.0500, 0.3330); PCOW.Add(0.1000, 0.2240); PCOW.Add(0.2000, 0.1480); PCOW.Add(0.5000, 0.072); PCOW.Add(1.0000, 0.0400); PCOW.Add(2.0000, 0.0180); PCOW.Add(5.0000, 0.0090);

        PointPairList FIT = new PointPairList();
        // Rises at every point, from 0.3 to 24.8.
        FIT.Add(0.0001, 0.3); FIT.Add(0.0002, 0.400); FIT.Add(0.0005, 0.600); FIT.Add(0.0010, 0.800); FIT.Add(0.0020, 1.1); FIT.Add(0.0050, 1.8); FIT.Add(0.0100, 2.7); FIT.Add(0.0200, 4.0); FIT.Add(0.0500, 6.8); FIT.Add(0.1000, 9.8); FIT.Add(0.2000, 12.7); FIT.Add(0.5000, 17.3); FIT.Add(1.0000, 20.4); FIT.Add(2.0000, 22.6); FIT.Add(5.0000, 24.8);

        return (new SoilCurve(sName, sLabel, PCOW, FIT, false));
    }


    /// <summary>
    /// Pairs its own first series with the same second series as pcow_cdx, on the same 15-point
    /// grid ending at 5.0.
    /// </summary>
    private SoilCurve pcow_gal()
    {
        string sName = "Gal did not work in galactitol biosynthesy, agmt(19)";
        string sLabel = "(Gal)";

        PointPairList PCOW = new PointPairList();
        // Declines from 1.000 to 0.016. 0.998 at x = 0.0002 is the first value below 1.0.
        PCOW.Add(0.0001, 1.000); PCOW.Add(0.0002, 0.998); PCOW.Add(0.0005, 0.9800); PCOW.Add(0.001, 0.949); PCOW.Add(0.0020, 0.917); PCOW.Add(0.0050, 0.8320); PCOW.Add(0.0100, 0.7290); PCOW.Add(0.0200, 0.6000); PCOW.Add(0.0500, 0.4210); PCOW.Add(0.1000, 0.2910); PCOW.Add(0.2000, 0.1880); PCOW.Add(0.5000, 0.098); PCOW.Add(1.0000, 0.0600); PCOW.Add(2.0000, 0.0360); PCOW.Add(5.0000, 0.016);

        PointPairList FIT = new PointPairList();
        FIT.Add(0.0001, 0.5); FIT.Add(0.0002, 0.800); FIT.Add(0.0005, 1.3); FIT.Add(0.001, 1.9); FIT.Add(0.0020, 2.5); FIT.Add(0.0050, 3.7); FIT.Add(0.0100, 5.30); FIT.Add(0.0200, 7.7); FIT.Add(0.0500, 12.0); FIT.Add(0.1000, 15.3); FIT.Add(0.2000, 18.7); FIT.Add(0.5000, 22.6); FIT.Add(1.0000, 24.4); FIT.Add(2.0000, 25.9); FIT.Add(5.0000, 27.3);

        return (new SoilCurve(sName, sLabel, PCOW, FIT, false));
    }

    /// <summary>
    /// Sorts directly before pcow_sor_x4, because the two names first differ at "not" against
    /// "work".
    /// </summary>
    private SoilCurve pcow_sor()
    {
        string sName = "Sor did not work in sorbitol biosynthesys, agmt(20)";
        string sLabel = "(Sor)";

        PointPairList PCOW = new PointPairList();
        // Declines from 1.000 to 0.0270. It holds 1.0 for two points, and 0.9960 at x = 0.0005 is
        // the first value below 1.0.
        PCOW.Add(0.0001, 1.000); PCOW.Add(0.0002, 1.000); PCOW.Add(0.0005, 0.9960); PCOW.Add(0.001, 0.9840); PCOW.Add(0.0020, 0.9750); PCOW.Add(0.0050, 0.9220); PCOW.Add(0.0100, 0.8500); PCOW.Add(0.0200, 0.7340); PCOW.Add(0.0500, 0.5320); PCOW.Add(0.1000, 0.3670); PCOW.Add(0.2000, 0.2500); PCOW.Add(0.5000, 0.1390); PCOW.Add(1.0000, 0.0850); PCOW.Add(2.0000, 0.0510); PCOW.Add(5.0000, 0.0270);

        PointPairList FIT = new PointPairList();
        // Climbs from 0.7 to 29.9, the largest final value of any second series in this class.
        FIT.Add(0.0001, 0.7); FIT.Add(0.0002, 0.900); FIT.Add(0.0005, 1.7); FIT.Add(0.001, 2.7); FIT.Add(0.0020, 4.2); FIT.Add(0.0050, 7.2); FIT.Add(0.0100, 9.8); FIT.Add(0.0200, 12.7); FIT.Add(0.0500, 17.3); FIT.Add(0.1000, 20.7); FIT.Add(0.2000, 23.5); FIT.Add(0.5000, 26.3); FIT.Add(1.0000, 27.9); FIT.Add(2.0000, 28.9); FIT.Add(5.0000, 29.9);

        return (new SoilCurve(sName, sLabel, PCOW, FIT, false));
    }

    /// <summary>
    /// Covers the Sor data on 16 points by adding x = 10.0, one point more than pcow_sor.
    /// </summary>
    private SoilCurve pcow_sor_x4()
    {
        string sName = "Sor did work in sorbitol biosynthesys, agmt(21)";
        string sLabel = "(Sor-x4)";

        PointPairList PCOW = new PointPairList();
        // Reaches 0.0020 at x = 10.0. Between x = 0.001 and 0.002 it drops from 0.9840 to 0.9160.
        PCOW.Add(0.0001, 1.0000); PCOW.Add(0.0002, 1.0000); PCOW.Add(0.0005, 0.9900); PCOW.Add(0.001, 0.9840); PCOW.Add(0.0020, 0.9160); PCOW.Add(0.0050, 0.8180); PCOW.Add(0.0100, 0.7110); PCOW.Add(0.0200, 0.5780); PCOW.Add(0.0500, 0.3810); PCOW.Add(0.1000, 0.2560); PCOW.Add(0.2000, 0.1600); PCOW.Add(0.5000, 0.0670); PCOW.Add(1.0000, 0.0270); PCOW.Add(2.0000, 0.0080); PCOW.Add(5.0000, 0.0040); PCOW.Add(10.0000, 0.0020);

        PointPairList FIT = new PointPairList();
        // Starts above 1, at 1.1630, and rises at every point to 27.7400.
        FIT.Add(0.0001, 1.1630); FIT.Add(0.0002, 1.2460); FIT.Add(0.0005, 1.4700); FIT.Add(0.001, 1.8270); FIT.Add(0.0020, 2.4500); FIT.Add(0.0050, 3.8210); FIT.Add(0.0100, 5.3990); FIT.Add(0.0200, 7.8490); FIT.Add(0.0500, 12.0000); FIT.Add(0.1000, 15.2000); FIT.Add(0.2000, 18.3600); FIT.Add(0.5000, 21.8400); FIT.Add(1.0000, 23.8800); FIT.Add(2.0000, 25.4200); FIT.Add(5.0000, 26.7400); FIT.Add(10.0000, 27.7400);

        return (new SoilCurve(sName, sLabel, PCOW, FIT, false));
    }

    /// <summary>
    /// Uses 16 points ending at 10.0. The first series stays at 1.0 through x = 0.0005 and ends at
    /// 0.0140.
    /// </summary>
    private SoilCurve pcow_cit()
    {
        string sName = "Cit did work in citrate biosynthesy, agmt(24)";
        string sLabel = "(Cit)";

        PointPairList PCOW = new PointPairList();
        PCOW.Add(0.0001, 1.0000); PCOW.Add(0.0002, 1.0000); PCOW.Add(0.0005, 1.0000); PCOW.Add(0.001, 0.9920); PCOW.Add(0.0020, 0.9650); PCOW.Add(0.0050, 0.8980); PCOW.Add(0.0100, 0.8180); PCOW.Add(0.0200, 0.7190); PCOW.Add(0.0500, 0.5490); PCOW.Add(0.1000, 0.4080); PCOW.Add(0.2000, 0.2870); PCOW.Add(0.5000, 0.1580); PCOW.Add(1.0000, 0.0960); PCOW.Add(2.0000, 0.0550); PCOW.Add(5.0000, 0.0280); PCOW.Add(10.0000, 0.0140);

        PointPairList FIT = new PointPairList();
        // Rises at every step, from 1.0970 to 25.6600.
        FIT.Add(0.0001, 1.0970); FIT.Add(0.0002, 1.1630); FIT.Add(0.0005, 1.2870); FIT.Add(0.001, 1.5780); FIT.Add(0.0020, 2.0760); FIT.Add(0.0050, 3.2390); FIT.Add(0.0100, 4.5680); FIT.Add(0.0200, 6.3120); FIT.Add(0.0500, 9.1360); FIT.Add(0.1000, 11.5500); FIT.Add(0.2000, 14.2000); FIT.Add(0.5000, 17.6900); FIT.Add(1.0000, 19.9800); FIT.Add(2.0000, 22.1400); FIT.Add(5.0000, 24.3400); FIT.Add(10.0000, 25.6600);

        return (new SoilCurve(sName, sLabel, PCOW, FIT, false));
    }

    /// <summary>
    /// Keeps the first series at 1.0 one point longer than pcow_cit, through x = 0.001, and ends it
    /// at 0.0230.
    /// </summary>
    private SoilCurve pcow_fum()
    {
        string sName = "Fum did work in fumarate biosynthesys, agmt(25)";
        string sLabel = "(Fum)";

        PointPairList PCOW = new PointPairList();
        PCOW.Add(0.0001, 1.0000); PCOW.Add(0.0002, 1.0000); PCOW.Add(0.0005, 1.0000); PCOW.Add(0.001, 1.0000); PCOW.Add(0.0020, 0.9920); PCOW.Add(0.0050, 0.9530); PCOW.Add(0.0100, 0.8980); PCOW.Add(0.0200, 0.8160); PCOW.Add(0.0500, 0.6640); PCOW.Add(0.1000, 0.5370); PCOW.Add(0.2000, 0.4160); PCOW.Add(0.5000, 0.2660); PCOW.Add(1.0000, 0.1620); PCOW.Add(2.0000, 0.0900); PCOW.Add(5.0000, 0.0450); PCOW.Add(10.0000, 0.0230);

        PointPairList FIT = new PointPairList();
        // Rises at every point, from 1.0300 to 24.2500.
        FIT.Add(0.0001, 1.0300); FIT.Add(0.0002, 1.0800); FIT.Add(0.0005, 1.1940); FIT.Add(0.0010, 1.4120); FIT.Add(0.0020, 1.7440); FIT.Add(0.0050, 2.6580); FIT.Add(0.0100, 3.7380); FIT.Add(0.0200, 4.9830); FIT.Add(0.0500, 6.8940); FIT.Add(0.1000, 8.6400); FIT.Add(0.2000, 10.7600); FIT.Add(0.5000, 14.1200); FIT.Add(1.0000, 16.8600); FIT.Add(2.0000, 19.8500); FIT.Add(5.0000, 22.5900); FIT.Add(10.0000, 24.2500);

        return (new SoilCurve(sName, sLabel, PCOW, FIT, false));
    }

    /// <summary>
    /// Holds 1.0 through x = 0.0020 before falling, and ends at 0.0340 at x = 10.0.
    /// </summary>
    private SoilCurve pcow_val()
    {
        string sName = "Val did work in valine biosynthesy, agmt(26)";
        string sLabel = "(Val)";

        PointPairList PCOW = new PointPairList();
        PCOW.Add(0.0001, 1.000); PCOW.Add(0.0002, 1.000); PCOW.Add(0.0005, 1.000); PCOW.Add(0.0010, 1.000); PCOW.Add(0.0020, 1.000); PCOW.Add(0.0050, 0.9820); PCOW.Add(0.0100, 0.9530); PCOW.Add(0.0200, 0.8980); PCOW.Add(0.0500, 0.7810); PCOW.Add(0.1000, 0.6760); PCOW.Add(0.2000, 0.5350); PCOW.Add(0.5000, 0.3770); PCOW.Add(1.0000, 0.2460); PCOW.Add(2.0000, 0.1350); PCOW.Add(5.0000, 0.0680); PCOW.Add(10.0000, 0.0340);

        PointPairList FIT = new PointPairList();
        // Rises from 0.9640 to 21.3500, with no step downward.
        FIT.Add(0.0001, 0.9640); FIT.Add(0.0002, 0.9970); FIT.Add(0.0005, 1.1000); FIT.Add(0.0010, 1.2740); FIT.Add(0.0020, 1.6200); FIT.Add(0.0050, 2.3260); FIT.Add(0.0100, 2.9490); FIT.Add(0.0200, 3.6540); FIT.Add(0.0500, 4.9000); FIT.Add(0.1000, 6.1460); FIT.Add(0.2000, 7.8070); FIT.Add(0.5000, 10.8800); FIT.Add(1.0000, 13.4100); FIT.Add(2.0000, 16.2800); FIT.Add(5.0000, 19.1900); FIT.Add(10.0000, 21.3500);

        return (new SoilCurve(sName, sLabel, PCOW, FIT, false));
    }

    /// <summary>
    /// The first series holds 1.0 through x = 0.0020 and dips only to 0.999 at x = 0.0050. It still
    /// reads 0.0540 at x = 10.0.
    /// </summary>
    private SoilCurve pcow_cys()
    {
        string sName = "Cys did work in cysteine biosynthesys, agmt(28)";
        string sLabel = "(Cys)";

        PointPairList PCOW = new PointPairList();
        PCOW.Add(0.0001, 1.000); PCOW.Add(0.0002, 1.000); PCOW.Add(0.0005, 1.000); PCOW.Add(0.0010, 1.000); PCOW.Add(0.0020, 1.000); PCOW.Add(0.0050, 0.999); PCOW.Add(0.0100, 0.9820); PCOW.Add(0.0200, 0.9510); PCOW.Add(0.0500, 0.8930); PCOW.Add(0.1000, 0.8180); PCOW.Add(0.2000, 0.7130); PCOW.Add(0.5000, 0.5270); PCOW.Add(1.0000, 0.3650); PCOW.Add(2.0000, 0.2170); PCOW.Add(5.0000, 0.1090); PCOW.Add(10.0000, 0.0540);

        PointPairList FIT = new PointPairList();
        // Rises from 0.8970 to 16.8600.
        FIT.Add(0.0001, 0.8970); FIT.Add(0.0002, 0.9140); FIT.Add(0.0005, 1.0070); FIT.Add(0.0010, 1.1350); FIT.Add(0.0020, 1.4120); FIT.Add(0.0050, 1.7440); FIT.Add(0.0100, 2.0760); FIT.Add(0.0200, 2.4920); FIT.Add(0.0500, 3.2390); FIT.Add(0.1000, 4.0280); FIT.Add(0.2000, 5.0660); FIT.Add(0.5000, 7.3500); FIT.Add(1.0000, 9.6760); FIT.Add(2.0000, 12.2100); FIT.Add(5.0000, 15.0300); FIT.Add(10.0000, 16.8600);

        return (new SoilCurve(sName, sLabel, PCOW, FIT, false));
    }

    /// <summary>
    /// Holds 1.0 through x = 0.0050, the longest leading run of 1.0 among the 1-2-5 curves. It ends
    /// at 0.0710.
    /// </summary>
    private SoilCurve pcow_pro()
    {
        string sName = "Pro did work in proline biosynthesys, agmt(29)";
        string sLabel = "(Pro)";

        PointPairList PCOW = new PointPairList();
        PCOW.Add(0.0001, 1.000); PCOW.Add(0.0002, 1.000); PCOW.Add(0.0005, 1.00); PCOW.Add(0.0010, 1.000); PCOW.Add(0.0020, 1.000); PCOW.Add(0.0050, 1.000); PCOW.Add(0.0100, 0.9920); PCOW.Add(0.0200, 0.9840); PCOW.Add(0.0500, 0.9450); PCOW.Add(0.1000, 0.8980); PCOW.Add(0.2000, 0.8180); PCOW.Add(0.5000, 0.6480); PCOW.Add(1.0000, 0.4610); PCOW.Add(2.0000, 0.2850); PCOW.Add(5.0000, 0.1420); PCOW.Add(10.0000, 0.0710);

        PointPairList FIT = new PointPairList();
        // The first two values are equal (0.831). After that the series rises at every point to
        // 15.1200.
        FIT.Add(0.0001, 0.831); FIT.Add(0.0002, 0.831); FIT.Add(0.0005, 0.9140); FIT.Add(0.0010, 0.9970); FIT.Add(0.0020, 1.1630); FIT.Add(0.0050, 1.3290); FIT.Add(0.0100, 1.6200); FIT.Add(0.0200, 1.8690); FIT.Add(0.0500, 2.4920); FIT.Add(0.1000, 3.0320); FIT.Add(0.2000, 3.9040); FIT.Add(0.5000, 5.8550); FIT.Add(1.0000, 8.0150); FIT.Add(2.0000, 10.5100); FIT.Add(5.0000, 13.2100); FIT.Add(10.0000, 15.1200);

        return (new SoilCurve(sName, sLabel, PCOW, FIT, false));
    }

    /// <summary>
    /// Uses 15 points ending at 5.0. The first series falls slowly and still reads 0.4470 at x =
    /// 5.0, the highest final value of any first series here.
    /// </summary>
    private SoilCurve pcow_chorisma()
    {
        string sName = "Chorisma did work in chorismate biosynthesy, agmt(32)";
        string sLabel = "(Chorisma)";

        PointPairList PCOW = new PointPairList();
        PCOW.Add(0.0001, 1.0000); PCOW.Add(0.0002, 1.0000); PCOW.Add(0.0005, 1.0000); PCOW.Add(0.0010, 0.9860); PCOW.Add(0.0020, 0.9660); PCOW.Add(0.0050, 0.9310); PCOW.Add(0.0100, 0.9000); PCOW.Add(0.0200, 0.8500); PCOW.Add(0.0500, 0.7790); PCOW.Add(0.1000, 0.7200); PCOW.Add(0.2000, 0.6710); PCOW.Add(0.5000, 0.6000); PCOW.Add(1.0000, 0.5500); PCOW.Add(2.0000, 0.5000); PCOW.Add(5.0000, 0.4470);

        PointPairList FIT = new PointPairList();
        // Stays small, rising from 0.4 to only 5.7, the lowest final value of any second series in
        // this class.
        FIT.Add(0.0001, 0.4); FIT.Add(0.0002, 0.500); FIT.Add(0.0005, 0.700); FIT.Add(0.0010, 0.800); FIT.Add(0.0020, 0.900); FIT.Add(0.0050, 1.2); FIT.Add(0.0100, 1.5); FIT.Add(0.0200, 1.9); FIT.Add(0.0500, 2.4); FIT.Add(0.1000, 3); FIT.Add(0.2000, 3.5); FIT.Add(0.5000, 4.0); FIT.Add(1.0000, 4.6); FIT.Add(2.0000, 5.1); FIT.Add(5.0000, 5.7);

        return (new SoilCurve(sName, sLabel, PCOW, FIT, false));
    }
}
