/*
 * Gives a UI graphic's vertices a vertical gradient from bottomColor at the lowest vertex to
 * topColor at the highest. ModifyVertices first takes topColor, and the alpha of both colours,
 * from sibling XTweenColor and XTweenAlpha components if they exist. It then finds the mesh's
 * vertical extent and colours each vertex by its normalised height.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class XGradient : BaseVertexEffect
{
    [SerializeField]
    private Color32 topColor = Color.white;
    [SerializeField]
    private Color32 bottomColor = Color.black;

    public override void ModifyVertices(List<UIVertex> vertexList)
    {
        if (GetComponent<XTweenColor>() != null)
        {
            topColor = GetComponent<XTweenColor>().value;
        }
        if (GetComponent<XTweenAlpha>() != null)
        {
            // The same alpha replaces both ends, so the whole gradient fades together, and the
            // changed colours stay in the fields for later calls.
            Color renkYardimci = topColor;
            renkYardimci.a = GetComponent<XTweenAlpha>().value;
            topColor = renkYardimci;

            renkYardimci = bottomColor;
            renkYardimci.a = GetComponent<XTweenAlpha>().value;
            bottomColor = renkYardimci;
        }


        if (!IsActive() || vertexList.Count == 0)
            return;

        var count = vertexList.Count;
        var bottomY = vertexList[0].position.y;
        var topY = vertexList[0].position.y;

        for (var i = 1; i < count; i++)
        {
            var y = vertexList[i].position.y;
            if (y > topY)
            {
                topY = y;
            }
            else if (y < bottomY)
            {
                bottomY = y;
            }
        }

        var uiElementHeight = topY - bottomY;

        for (var i = 0; i < count; i++)
        {
            var uiVertex = vertexList[i];
            // Example: with bottomY 0 and topY 40, a vertex at y 10 gets the colour a quarter of
            // the way from bottomColor to topColor.
            uiVertex.color = Color32.Lerp(bottomColor, topColor, (uiVertex.position.y - bottomY) / uiElementHeight);
            vertexList[i] = uiVertex;
        }
    }
}
