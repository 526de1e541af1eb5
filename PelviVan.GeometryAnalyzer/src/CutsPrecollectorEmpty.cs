/*
 * Implements ICutsPrecollector by ignoring both inputs and returning the list held in Cuts, which
 * starts empty.
 */
using System.Collections.Generic;
using PelviVan.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using PelviVan.GeometryAnalyzer.Models;

namespace PelviVan.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;

public class CutsPrecollectorEmpty : ICutsPrecollector
{
    public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
    {
        // Returns the same list instance on each call, so edits by a caller change Cuts.
        return Cuts;
    }

    public List<CutInfo> Cuts { get; set; } = [];
}
