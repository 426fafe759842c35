/*
 * Builds the geometry for one light: a cone of light from the fixture down to a floor plane and,
 * for some device types, a simple housing mesh. erstellePunkte appends vertices to a shared list
 * and records where its blocks begin in start and beginnGehaeusepunkte. erstelleFlaechenLicht and
 * erstelleFlaechenGeraet then append triangle indices as fixed offsets from those recorded values,
 * so they must run after erstellePunkte on the same list. Most points are placed through drehe,
 * which rotates a local model point by the light's angles and shifts it to the light's position.
 * The cone's floor points come from berechneSchnittpunkte, which casts a ray down to the floor,
 * and the device type string picks the shape in all three builders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using SlimDX;


using Color = System.Drawing.Color;

namespace SOLSALIN
{
    /// <summary>
    /// Repräsentiert eine Lichtquelle auf dem Modul. Lichtquellen können aus einem einzelnen Vertex oder auch als
    /// mehrteilige 3D-Objekte dargestellt werden.
    /// </summary>
    public class Lichtquelle
    {
        /// <summary>
        /// ID des Lichts. 
        /// </summary>
        public int id;

        /// <summary>
        /// Farbe des Lichts.
        /// </summary>
        public Color farbe;

        /// <summary>
        /// Position des Lichts im Koordinatensystem.
        /// </summary>
        public Vector3 position;
        /// <summary>
        /// Index im Buffer, an dem die Punkte des Objekts beginnen.
        /// </summary>
        public int start;
        /// <summary>
        /// Anzahl Punkte des Objekts.
        /// </summary>
        public int laenge;

        /// <summary>
        /// Radius des Lichtobjekts.
        /// </summary>
        public float radius;


        /// <summary>
        /// Number of edge points on the floor ring of the round light cone. It is static, so it
        /// applies to every light, and both erstellePunkte and erstelleFlaechenLicht read it;
        /// changing it between those two calls leaves the fan indices out of step with the appended
        /// points.
        /// </summary>
        public static int anzahlecken = 16;

        /// <summary>
        /// Selects the shape in all three builders by exact, case-sensitive string match. "Bar"
        /// gets a rectangular light and a box housing. Every other value gets the round cone, and
        /// only "Moving Head" and "Spot" add a housing on top of it.
        /// </summary>
        private string geraetetyp;

        /// <summary>
        /// Both spot housing rings use this count, and erstelleFlaechenGeraet derives its ring
        /// offsets from it: the inner ring sits at 1..spotecken and the outer ring at
        /// spotecken+1..2*spotecken.
        /// </summary>
        private int spotecken = 8; //Anzahl Ecken der Spotobjekte
        /// <summary>
        /// Index in the vertex list of the first housing point, set by erstellePunkte for "Moving
        /// Head", "Spot" and "Bar"; erstelleFlaechenGeraet adds its fixed offsets to it. For other
        /// types erstellePunkte leaves it unchanged.
        /// </summary>
        public int beginnGehaeusepunkte = 0;

        /// <summary>
        /// Housing colour. Only the "Spot" and "Bar" branches set it (to black) and use it; the
        /// moving head uses fixed colours per part.
        /// </summary>
        public Color gehaeusefarbe;

        /// <summary>
        /// Full width of a bar. Points are placed at plus and minus half of it along the local x
        /// axis, so a value of 0.4 gives corners at x = 0.2 and x = -0.2 before rotation.
        /// </summary>
        private float breiteBar;


        private float richtungfloorWert; 

        private float richtunghoeheWert; 

        private float panWert;
        private float tiltWert;
        /// <summary>
        /// Floor angle in degrees. drehe uses it, plus pan where that is applied, as the rotation
        /// about the y axis, which is applied last.
        /// </summary>
        private float richtungfloor
        {
            get => richtungfloorWert;
            set => richtungfloorWert = value;
        }

        /// <summary>
        /// Height angle in degrees. drehe uses it, plus tilt where that is applied, as the rotation
        /// about the z axis, which comes after the x rotation and before the y rotation.
        /// </summary>
        private float richtunghoehe
        {
            get => richtunghoeheWert; 
            set => richtunghoeheWert = value;
        }

        /// <summary>
        /// Added to the floor angle for the round cone, the moving head's head and yoke, and the
        /// spot housing, but not for the bar. The value is only read inside erstellePunkte, so a
        /// change shows up once the points are rebuilt.
        /// </summary>
        public float pan
        {
            get => panWert;
            set => panWert = value;

        }
        /// <summary>
        /// Added to the height angle for the round cone, the moving head's head and the spot
        /// housing; the bar and the moving head's yoke and base ignore it. Like pan, it takes
        /// effect on the next call of erstellePunkte.
        /// </summary>
        public float tilt
        {
            get => tiltWert;
            set => tiltWert = value;
        }
        /// <summary>
        /// Initialisiert das Lichtobjekt.
        /// </summary>
        /// <param name="id">ID des Lichts. Muss nicht notwenigerweise eindeutig sein.</param>
        /// <param name="x">x-Position.</param>
        /// <param name="y">y-Position.</param>
        /// <param name="z">z-Position.</param>
        /// <param name="farbe">darzustellende Farbe.</param>
        /// <param name="radius">darzustellender Radius.</param>
        /// <param name="richtungfloor">Ausrichtung auf dem Boden in Winkelgrad. 0 = zum Bühnenausgang, -90 = nach hinten, -180/180 = zum Publikum, 90 = zur Mitte</param>
        /// <param name="richtungshoehe">Ausrichtung in der Höhe in Winkelgrad.</param>
        /// <param name="geraetetyp">Typ des Geräts (Moving Head, Spot, Bar oder Licht) </param>
        /// <param name="breiteBar">Breite der Bar. komplette Breite, Anteil vom Tisch als Float zwischen 0.0 und 1.0</param>

        public Lichtquelle(int id, double x, double y, double z, Color farbe, double radius, float richtungfloor, float richtungshoehe, string geraetetyp, float breiteBar)
        {
            this.id = id;
            // The position arrives as doubles and is stored as single-precision floats, since
            // Vector3 and all the vertex math below work in float.
            this.position = new Vector3((float)x, (float)y, (float)z);
            this.farbe = farbe;
            this.radius = (float)radius;
            this.richtungfloor = richtungfloor;
            this.richtunghoehe = richtungshoehe;
            // A new light starts with no pan or tilt, so its cone follows only the two given
            // direction angles until these are set.
            pan = 0;
            tilt = 0;
            this.geraetetyp = geraetetyp;
            this.breiteBar = breiteBar;
        }

        /// <summary>
        /// Erstellt die Punkte für diese Lichtquelle.
        /// </summary>
        /// <param name="vertices">Buffer mit Vertices. Die Punkte der Lichtquelle werden hinten angehängt.</param>
        internal void erstellePunkte(List<Vertex> vertices)
        {
            // Records where this light's points begin. erstelleFlaechenLicht adds its offsets to
            // this value, so the index calls must use the same list after this method has run.
            start = vertices.Count;
            


            // Light part. A bar gets 8 points: four corners at offsets 0–3 and their four floor
            // points at offsets 4–7. Every other type gets a centre point at offset 0, followed by
            // anzahlecken floor points.
            switch (geraetetyp)
            {
                case "Bar":
                    
                    // Corner points sit 0.05 below the light's origin and 0.02 to either side
                    // along local z, at both ends of the bar. The height angle and floor angle are
                    // applied before they are moved to position; pan and tilt are not used here.
                    Vector3 p1 = drehe(0, richtungfloor, richtunghoehe, new Vector3(breiteBar / 2, -0.05f, 0.02f), position);
                    vertices.Add(new Vertex(p1, (Color4)farbe));
                    Vector3 p2 = drehe(0, richtungfloor, richtunghoehe, new Vector3(breiteBar / 2, -0.05f, -0.02f), position);
                    vertices.Add(new Vertex(p2, (Color4)farbe));
                    Vector3 p3 = drehe(0, richtungfloor, richtunghoehe, new Vector3(-breiteBar / 2, -0.05f, -0.02f), position);
                    vertices.Add(new Vertex(p3, (Color4)farbe));
                    Vector3 p4 = drehe(0, richtungfloor, richtunghoehe, new Vector3(-breiteBar / 2, -0.05f, 0.02f), position);
                    vertices.Add(new Vertex(p4, (Color4)farbe));
                    
                    // Zero offset, so the four vectors below stay pure directions: they are
                    // rotated like the bar but not moved. berechneSchnittpunkte then casts each
                    // one from its own corner.
                    Vector3 vec = new Vector3(0, 0, 0);
                    // Each corner's ray leans outward in the same quadrant as its corner: 45°
                    // pairs with (+x,+z), 315° (7·45) with (+x,−z), 225° with (−x,−z) and 135°
                    // with (−x,+z). With radius 0.3 this direction is about (0.212, −1, 0.212)
                    // before rotation, so the floor patch is the bar's footprint widened by about
                    // 0.212 per unit of drop on each axis.
                    Vector3 p1_ = drehe(0, richtungfloor, richtunghoehe, new Vector3(Mathf.Cos(1 * Mathf.PI / 180 * 45) * radius, -1.0f, Mathf.Sin(1 * Mathf.PI / 180 * 45) * radius), vec);
                    // The ray starts at corner p1, not at position, so each floor corner lies
                    // beyond its own bar corner.
                    Vector3 p1_2= berechneSchnittpunkte(p1, p1_);
                    vertices.Add(new Vertex(p1_2, (Color4)farbe));

                   
                    Vector3 p2_ = drehe(0, richtungfloor, richtunghoehe, new Vector3(Mathf.Cos(7 * Mathf.PI / 180 * 45) * radius, -1.0f, Mathf.Sin(7 * Mathf.PI / 180 * 45) * radius), vec);
                    Vector3 p2_2 = berechneSchnittpunkte(p2, p2_);
                    vertices.Add(new Vertex(p2_2, (Color4)farbe));

                    
                    Vector3 p3_ = drehe(0, richtungfloor, richtunghoehe, new Vector3(Mathf.Cos(5 * Mathf.PI / 180 * 45) * radius, -1.0f, Mathf.Sin(5 * Mathf.PI / 180 * 45) * radius), vec);
                    Vector3 p3_2 = berechneSchnittpunkte(p3, p3_);
                    vertices.Add(new Vertex(p3_2, (Color4)farbe));


                    // The angle order 1, 7, 5, 3 follows the corner order p1..p4 rather than
                    // increasing angle. This keeps the floor point at offset k+4 outward from
                    // corner k, which the side faces in erstelleFlaechenLicht rely on.
                    Vector3 p4_ = drehe(0, richtungfloor, richtunghoehe, new Vector3(Mathf.Cos(3 * Mathf.PI / 180 * 45) * radius, -1.0f, Mathf.Sin(3 * Mathf.PI / 180 * 45) * radius), vec);
                    Vector3 p4_2 = berechneSchnittpunkte(p4, p4_);
                    vertices.Add(new Vertex(p4_2, (Color4)farbe));
                    break;
                default:
                    // Apex of the round cone at the light's own position, at offset 0 from start.
                    // It is the shared hub of the triangle fan in erstelleFlaechenLicht.
                    vertices.Add(new Vertex(position, (Color4)farbe));
                    List<Vector3> punkte = new List<Vector3>();
                    // Steps the angle in equal increments of 2π/anzahlecken; with 16 that is
                    // 22.5°, giving angles 0 to 337.5° and 16 points. The tolerance stops the loop
                    // for any sum within 0.000001 of 2π, so rounding in the repeated addition
                    // cannot add a point near 360° that would coincide with angle 0.
                    for (float i = 0; i < Mathf.PI*2-0.000001; i += Mathf.PI*2 / anzahlecken)
                    {
                        // Builds a direction with a drop of 1 and a horizontal spread of radius,
                        // so radius is the cone's opening per unit of drop: radius 0.25 gives a
                        // half-angle of about 14° (atan 0.25). pan and tilt are added to the base
                        // angles here, and the zero offset keeps the result a direction.
                        Vector3 v = drehe(0, richtungfloor+pan, richtunghoehe+tilt, new Vector3(Mathf.Cos(i) * radius, -1, Mathf.Sin(i) * radius), new Vector3(0, 0, 0));
                        punkte.Add(v);
                    }
                    // Each direction is cast from the light's position to the floor plane, so the
                    // ring lies where the cone meets the floor rather than at a fixed distance.
                    foreach (Vector3 v in punkte)
                    {
                        Vector3 v2 = berechneSchnittpunkte(position, v);
                        vertices.Add(new Vertex(v2, (Color4)farbe));
                    }
                    break;
            }   
            // Housing part, appended after the light points. The branches cover "Moving Head",
            // "Spot" and "Bar"; any other type adds no housing.
            switch(geraetetyp)
            {
                case "Moving Head":
                    // The moving head has 36 housing points at offsets 0–35: 12 for the head, 8
                    // for the base and 16 for the yoke. Each block is placed with its own rotation
                    // before the next is added, and erstelleFlaechenGeraet relies on this order.
                    beginnGehaeusepunkte = vertices.Count();
                    #region
                    // The back square of the head sits at local z = −0.1 (offsets 0–3), followed
                    // by a wider middle frame at z = 0.05 (4–7) and the lens square at z = 0.1
                    // (8–11). The head's axis therefore runs along local z.
                    vertices.Add(new Vertex(new Vector3(-0.04f, -0.04f, -0.1f), (Color4)Color.DarkGray));
                    vertices.Add(new Vertex(new Vector3(0.04f, -0.04f, -0.1f), (Color4)Color.DarkGray));
                    vertices.Add(new Vertex(new Vector3(-0.04f, 0.04f, -0.1f), (Color4)Color.DarkGray));
                    vertices.Add(new Vertex(new Vector3(0.04f, 0.04f, -0.1f), (Color4)Color.DarkGray));


                    vertices.Add(new Vertex(new Vector3(-0.1f,-0.07f, 0.05f), (Color4)Color.LightGray));
                    vertices.Add(new Vertex(new Vector3(0.1f, -0.07f, 0.05f), (Color4)Color.LightGray));
                    vertices.Add(new Vertex(new Vector3(-0.1f, 0.07f, 0.05f), (Color4)Color.LightGray));
                    vertices.Add(new Vertex(new Vector3(0.1f, 0.07f, 0.05f), (Color4)Color.LightGray));

                    //Zylinderpunkte der Linse in schwarz 
                    vertices.Add(new Vertex(new Vector3(-0.06f, -0.06f, 0.1f), (Color4)Color.Black));
                    vertices.Add(new Vertex(new Vector3(0.06f, -0.06f, 0.1f), (Color4)Color.Black));
                    vertices.Add(new Vertex(new Vector3(-0.06f, 0.06f, 0.1f), (Color4)Color.Black));
                    vertices.Add(new Vertex(new Vector3(0.06f, 0.06f, 0.1f), (Color4)Color.Black));
                    #endregion
                    // Rotates only the 12 head points, because the loop runs to the current count
                    // before the base is added. The 90° turn about x maps local z to y, so the
                    // lens corner (0.06, 0.06, 0.1) becomes about (0.06, 0.1, −0.06). Height plus
                    // tilt and floor plus pan then orient the head, and position moves it.
                    for (int i = beginnGehaeusepunkte; i < vertices.Count(); i++) { 
                        vertices[i] = new Vertex(drehe(90, richtungfloor+pan, richtunghoehe+tilt, vertices[i].Pos, position), vertices[i].Color);
                    }

                    //Sockel in schwarz
                    int beginnSockel = vertices.Count();
                    // Base box at offsets 12–19: a 0.22 by 0.22 slab between local y = 0.12 and
                    // 0.15, with the four y = 0.12 corners first and the four y = 0.15 corners
                    // after them.
                    vertices.Add(new Vertex(new Vector3(-0.11f, 0.12f, -0.11f), (Color4)Color.Black));
                    vertices.Add(new Vertex(new Vector3(0.11f, 0.12f, -0.11f), (Color4)Color.Black));
                    vertices.Add(new Vertex(new Vector3(0.11f, 0.12f, 0.11f), (Color4)Color.Black));
                    vertices.Add(new Vertex(new Vector3(-0.11f, 0.12f, 0.11f), (Color4)Color.Black));
                    vertices.Add(new Vertex(new Vector3(-0.11f, 0.15f, -0.11f), (Color4)Color.Black));
                    vertices.Add(new Vertex(new Vector3(0.11f, 0.15f, -0.11f), (Color4)Color.Black));
                    vertices.Add(new Vertex(new Vector3(0.11f, 0.15f, 0.11f), (Color4)Color.Black));
                    vertices.Add(new Vertex(new Vector3(-0.11f, 0.15f, 0.11f), (Color4)Color.Black));
                    for (int i = beginnSockel; i < vertices.Count(); i++)
                    {
                        // drehe with all angles 0 only adds position, so the base never turns with
                        // the floor angle, pan or tilt.
                        vertices[i] = new Vertex(drehe(0, 0, 0, vertices[i].Pos, position), vertices[i].Color);
                    }

                    //Bügel in hellgrau
                    int beginnBuegel = vertices.Count();
                    // Yoke points at offsets 20–35, all at z = ±0.02. A crossbar between y = −0.1
                    // and −0.08 uses offsets 20–27, and the tops of the two arms at y = 0.06 use
                    // offsets 28–35.
                    vertices.Add(new Vertex(new Vector3(-0.08f, -0.1f, -0.02f), (Color4)Color.LightGray));
                    vertices.Add(new Vertex(new Vector3(0.08f, -0.1f, -0.02f), (Color4)Color.LightGray));
                    vertices.Add(new Vertex(new Vector3(0.06f, -0.08f, -0.02f), (Color4)Color.LightGray));
                    vertices.Add(new Vertex(new Vector3(-0.06f, -0.08f, -0.02f), (Color4)Color.LightGray));
                    vertices.Add(new Vertex(new Vector3(-0.08f, -0.1f, 0.02f), (Color4)Color.LightGray));
                    vertices.Add(new Vertex(new Vector3(0.08f, -0.1f, 0.02f), (Color4)Color.LightGray));
                    vertices.Add(new Vertex(new Vector3(0.06f, -0.08f, 0.02f), (Color4)Color.LightGray));
                    vertices.Add(new Vertex(new Vector3(-0.06f, -0.08f, 0.02f), (Color4)Color.LightGray));
                    vertices.Add(new Vertex(new Vector3(-0.08f, 0.06f, -0.02f), (Color4)Color.LightGray));
                    vertices.Add(new Vertex(new Vector3(0.08f, 0.06f, -0.02f), (Color4)Color.LightGray));
                    vertices.Add(new Vertex(new Vector3(0.06f, 0.06f, -0.02f), (Color4)Color.LightGray));
                    vertices.Add(new Vertex(new Vector3(-0.06f, 0.06f, -0.02f), (Color4)Color.LightGray));
                    vertices.Add(new Vertex(new Vector3(-0.08f, 0.06f, 0.02f), (Color4)Color.LightGray));
                    vertices.Add(new Vertex(new Vector3(0.08f, 0.06f, 0.02f), (Color4)Color.LightGray));
                    vertices.Add(new Vertex(new Vector3(0.06f, 0.06f, 0.02f), (Color4)Color.LightGray));
                    vertices.Add(new Vertex(new Vector3(-0.06f, 0.06f, 0.02f), (Color4)Color.LightGray));
                    for (int i = beginnBuegel; i < vertices.Count(); i++)
                    {
                        // The 180° turn about x flips y and z, so (−0.08, −0.1, −0.02) becomes
                        // about (−0.08, 0.1, 0.02). The yoke then turns about y by 90° plus the
                        // floor angle and pan, ignores the height angle and tilt, and is shifted
                        // 0.02 above position.
                        vertices[i] = new Vertex(drehe(180, 90 + richtungfloor + pan, 0, vertices[i].Pos, new Vector3(position.X, position.Y + 0.02f, position.Z)), vertices[i].Color);
                    }
                    break;
                case "Spot":
                    // The spot housing has 17 points: the tip at offset 0, an inner ring of
                    // spotecken points at 1–8 and an outer ring at 9–16. All are built in local
                    // coordinates and rotated together afterwards.
                    beginnGehaeusepunkte = vertices.Count();
                    gehaeusefarbe = Color.Black;
                    float innenradius = 0.05f,
                          aussenradius = 0.08f;
                    //Spitzenpunkt
                    vertices.Add(new Vertex(new Vector3(0, 0, 0), (Color4)gehaeusefarbe));
                    //Innenkreis
                    for (double theta = 0; theta < 2 * Math.PI; theta += 2 * Math.PI / spotecken)
                    {
                        vertices.Add(new Vertex(new Vector3(innenradius * (float)Math.Cos(theta), 0.03f, innenradius * (float)Math.Sin(theta)), (Color4)gehaeusefarbe));
                    }
                    //Aussenkreis
                    for (double theta = 0; theta < 2 * Math.PI; theta += 2 * Math.PI / spotecken)
                    {
                        vertices.Add(new Vertex(new Vector3(aussenradius * (float)Math.Cos(theta), 0.08f, aussenradius * (float)Math.Sin(theta)), (Color4)gehaeusefarbe));
                    }
                    for (int i = beginnGehaeusepunkte; i < vertices.Count(); i++)
                    {
                        // The extra 180° about z maps (x, y, z) to about (−x, −y, z), so the rings
                        // at y = 0.03 and 0.08 end up below the tip. Height plus tilt and floor
                        // plus pan are applied after that, and the result is moved to position.
                        vertices[i] = new Vertex(drehe(0, richtungfloor + pan, 180 + richtunghoehe + tilt, vertices[i].Pos, position), vertices[i].Color);
                    }
                    break;

                case "Bar":
                    // Bar housing: a black box of 8 points, with the corners at local y = 0 at
                    // offsets 0–3 and the matching corners at y = −0.05 at offsets 4–7. The lower
                    // four are computed exactly like the light's first four points, so they
                    // coincide with them.
                    beginnGehaeusepunkte = vertices.Count();
                    gehaeusefarbe = Color.Black;
                    vertices.Add(new Vertex(drehe(0, richtungfloor, richtunghoehe, new Vector3(breiteBar / 2, 0, 0.02f), position), (Color4)gehaeusefarbe));
                    vertices.Add(new Vertex(drehe(0, richtungfloor, richtunghoehe, new Vector3(breiteBar / 2, 0, -0.02f), position), (Color4)gehaeusefarbe));
                    vertices.Add(new Vertex(drehe(0, richtungfloor, richtunghoehe, new Vector3(-breiteBar / 2, 0, -0.02f), position), (Color4)gehaeusefarbe));
                    vertices.Add(new Vertex(drehe(0, richtungfloor, richtunghoehe, new Vector3(-breiteBar / 2, 0, 0.02f), position), (Color4)gehaeusefarbe));

                    vertices.Add(new Vertex(drehe(0, richtungfloor, richtunghoehe, new Vector3(breiteBar / 2, -0.05f, 0.02f), position), (Color4)gehaeusefarbe));
                    vertices.Add(new Vertex(drehe(0, richtungfloor, richtunghoehe, new Vector3(breiteBar / 2, -0.05f, -0.02f), position), (Color4)gehaeusefarbe));
                    vertices.Add(new Vertex(drehe(0, richtungfloor, richtunghoehe, new Vector3(-breiteBar / 2, -0.05f, -0.02f), position), (Color4)gehaeusefarbe));
                    vertices.Add(new Vertex(drehe(0, richtungfloor, richtunghoehe, new Vector3(-breiteBar / 2, -0.05f, 0.02f), position), (Color4)gehaeusefarbe));
                    break;
            }
           
        }

        /// <summary>
        /// Rotiert einen Würfel. Transformationen sehen anders aus, um die Ausrichteng des Lichts im Raum zu koordinieren.
        /// </summary>
        /// <param name="winkelXAchse">Winkel in um die x-Achse.</param>
        /// <param name="winkelYAchse">Winkel in um die y-Achse.</param>
        /// <param name="winkelZAchse">Winkel in um die z-Achse.</param>
        /// <param name="vec">Orstvektor des Punktes, der gedreht werden soll.</param>
        /// <param name="schiebe">Offset in jeder Richtung.</param>
        /// <returns>Gedrehter Vektor.</returns>
        private Vector3 drehe(float winkelXAchse, float winkelYAchse, float winkelZAchse, Vector3 vec, Vector3 schiebe)
        {
            float x, y, z;
            x = vec.X;
            // First rotation, about x by winkelXAchse degrees (divided by 180 and multiplied by
            // π); x is unchanged. With 90°, (0, −1, 0) becomes about (0, 0, 1).
            y = vec.Z * Mathf.Sin((winkelXAchse / 180) * Mathf.PI) + vec.Y * Mathf.Cos((winkelXAchse / 180) * Mathf.PI);
            z = vec.Z * Mathf.Cos((winkelXAchse / 180) * Mathf.PI) - vec.Y * Mathf.Sin((winkelXAchse / 180) * Mathf.PI);
            vec.X = x;
            vec.Y = y;
            vec.Z = z;

            // Second rotation, about z by winkelZAchse, leaving z unchanged. The order x, then z,
            // then y matters because rotations do not commute: the callers' height angle tilts the
            // point before the floor angle turns it.
            x = vec.X * Mathf.Cos((winkelZAchse / 180) * Mathf.PI) - vec.Y * Mathf.Sin((winkelZAchse / 180) * Mathf.PI);
            y = vec.X * Mathf.Sin((winkelZAchse / 180) * Mathf.PI) + vec.Y * Mathf.Cos((winkelZAchse / 180) * Mathf.PI);
            z = vec.Z;
            vec.X = x;
            vec.Y = y;
            vec.Z = z;

            // Last rotation, about y by winkelYAchse, after which the offset schiebe is added;
            // passing a zero offset returns a pure direction. With only winkelYAchse = 90, (1, 0,
            // 0) becomes about (0, 0, 1).
            x = vec.X * Mathf.Cos((winkelYAchse / 180) * Mathf.PI) - vec.Z * Mathf.Sin((winkelYAchse / 180) * Mathf.PI);
            y = vec.Y;
            z = vec.X * Mathf.Sin((winkelYAchse / 180) * Mathf.PI) + vec.Z * Mathf.Cos((winkelYAchse / 180) * Mathf.PI);
            return new Vector3(x + schiebe.X, y + schiebe.Y, z + schiebe.Z);
        }

        /// <summary>
        /// Berechnet den Schnittpunkt zum Boden.
        /// </summary>
        /// <param name="ortvector">Ortsvektor, von dem der Strahl ausgeht</param>
        /// <param name="richtungsvektor">Richtungsvektor, entlang dem der Strahl wandert.</param>
        /// <returns>Schnittpunkt mit dem Boden.</returns>
        private Vector3 berechneSchnittpunkte(Vector3 ortvector, Vector3 richtungsvektor)
        {
            // This intersects the ray with the floor plane y = -1.1. For example, a start at y =
            // 0.5 with direction y = -1 gives r = 1.6, and the point lands at y = -1.1.
            // If the direction's y is zero, the division yields infinity or NaN, and the returned
            // point has those components.
            float r = (-ortvector.Y - 1.1f) / (richtungsvektor.Y);
            // The absolute value keeps the step non-negative, so the result is reached by moving
            // forward along the given direction from the start point.
            r = Math.Abs(r);
            // The step of r is taken along the whole direction vector, not a normalised one, so
            // the horizontal spread scales with r. In the example with r = 1.6, a direction x of
            // 0.25 moves the point 0.4 along x.
            return new Vector3(ortvector.X + (r * richtungsvektor.X), ortvector.Y + r * richtungsvektor.Y, ortvector.Z + r * richtungsvektor.Z);
        }

        /// <summary>
        /// Erstellt die Fläche für diese Lichtquelle.
        /// </summary>
        internal void erstelleFlaechenLicht(List<uint> indices)
        {
            // Indices are offsets from start, so this switch must produce the same layout that
            // erstellePunkte chose for the same geraetetyp.
            switch (geraetetyp)
            {
                case "Bar":
                    // Four sides of the bar's light, two triangles each. Each side joins corner k
                    // (start+k) to its floor point (start+k+4) and to the next corner, wrapping
                    // from 3 back to 0. No caps are added, so the top and floor ends stay open.
                    indices.Add((uint)start);
                    indices.Add((uint)start + 4);
                    indices.Add((uint)start + 1);

                    indices.Add((uint)start + 4);
                    indices.Add((uint)start + 5);
                    indices.Add((uint)start + 1);

                    indices.Add((uint)start + 1);
                    indices.Add((uint)start + 5);
                    indices.Add((uint)start + 2);

                    indices.Add((uint)start + 5);
                    indices.Add((uint)start + 6);
                    indices.Add((uint)start + 2);


                    indices.Add((uint)start + 2);
                    indices.Add((uint)start + 6);
                    indices.Add((uint)start + 3);
                    
                    indices.Add((uint)start + 6);
                    indices.Add((uint)start + 7);
                    indices.Add((uint)start + 3);

                    
                    indices.Add((uint)start + 3);
                    indices.Add((uint)start + 7);
                    indices.Add((uint)start);

                    indices.Add((uint)start + 7);
                    indices.Add((uint)start + 4);
                    indices.Add((uint)start);
                    break;
                default:
                    // Triangle fan around the apex: for each ring point k from 1 to anzahlecken−1
                    // it adds (apex, k+1, k). With 16 points that is 15 triangles, from (start,
                    // start+2, start+1) to (start, start+16, start+15).
                    for (int i = 0; i < anzahlecken - 1; i++)
                    {
                        indices.Add((uint)start);
                        indices.Add((uint)(start + i + 2));
                        indices.Add((uint)(start + i + 1));
                    }
                    // The closing triangle joins the last ring point start+anzahlecken with the
                    // first, start+1, in the same winding as the loop, e.g. (start, start+1,
                    // start+16) for 16.
                    indices.Add((uint)start);
                    indices.Add((uint)start + 1);
                    indices.Add((uint)(start + (anzahlecken - 1) + 1));
                    break;
            }
           
        }

        /// <summary>
        /// Appends triangle indices for the housing as offsets from beginnGehaeusepunkte, so it
        /// must run after erstellePunkte on the same vertex list. For types other than "Moving
        /// Head", "Spot" and "Bar" it adds nothing; the moving head gets 60 triangles in total.
        /// </summary>
        internal void erstelleFlaechenGeraet(List<uint> indices)
        {
            switch (geraetetyp)
            {
                case "Moving Head":
                    // Head, offsets 0–11: two triangles close the back square (0–3), then eight
                    // triangles join it to the middle frame (4–7).
                    indices.Add((uint)beginnGehaeusepunkte);
                    indices.Add((uint)beginnGehaeusepunkte + 2);
                    indices.Add((uint)beginnGehaeusepunkte + 1);

                    indices.Add((uint)beginnGehaeusepunkte + 1);
                    indices.Add((uint)beginnGehaeusepunkte + 2);
                    indices.Add((uint)beginnGehaeusepunkte + 3);

                    indices.Add((uint)beginnGehaeusepunkte + 2);
                    indices.Add((uint)beginnGehaeusepunkte);
                    indices.Add((uint)beginnGehaeusepunkte + 4);

                    indices.Add((uint)beginnGehaeusepunkte + 2);
                    indices.Add((uint)beginnGehaeusepunkte + 4);
                    indices.Add((uint)beginnGehaeusepunkte + 6);

                    indices.Add((uint)beginnGehaeusepunkte + 1);
                    indices.Add((uint)beginnGehaeusepunkte + 3);
                    indices.Add((uint)beginnGehaeusepunkte + 5);
                    
                    indices.Add((uint)beginnGehaeusepunkte + 5);
                    indices.Add((uint)beginnGehaeusepunkte + 3);
                    indices.Add((uint)beginnGehaeusepunkte + 7);

                    indices.Add((uint)beginnGehaeusepunkte + 1);
                    indices.Add((uint)beginnGehaeusepunkte + 5);
                    indices.Add((uint)beginnGehaeusepunkte);
                    
                    indices.Add((uint)beginnGehaeusepunkte);
                    indices.Add((uint)beginnGehaeusepunkte + 5);
                    indices.Add((uint)beginnGehaeusepunkte + 4);

                    indices.Add((uint)beginnGehaeusepunkte + 2);
                    indices.Add((uint)beginnGehaeusepunkte + 7);
                    indices.Add((uint)beginnGehaeusepunkte + 3);

                    indices.Add((uint)beginnGehaeusepunkte + 2);
                    indices.Add((uint)beginnGehaeusepunkte + 6);
                    indices.Add((uint)beginnGehaeusepunkte + 7);

                    // Lens face on offsets 8–11, followed by eight triangles that join the middle
                    // frame (4–7) to the lens square.
                    indices.Add((uint)beginnGehaeusepunkte + 10);
                    indices.Add((uint)beginnGehaeusepunkte + 8);
                    indices.Add((uint)beginnGehaeusepunkte + 9);

                    indices.Add((uint)beginnGehaeusepunkte + 10);
                    indices.Add((uint)beginnGehaeusepunkte + 9);
                    indices.Add((uint)beginnGehaeusepunkte + 11);

                    indices.Add((uint)beginnGehaeusepunkte + 5);
                    indices.Add((uint)beginnGehaeusepunkte + 7);
                    indices.Add((uint)beginnGehaeusepunkte + 9);

                    indices.Add((uint)beginnGehaeusepunkte + 7);
                    indices.Add((uint)beginnGehaeusepunkte + 11);
                    indices.Add((uint)beginnGehaeusepunkte + 9);

                    indices.Add((uint)beginnGehaeusepunkte + 7);
                    indices.Add((uint)beginnGehaeusepunkte + 6);
                    indices.Add((uint)beginnGehaeusepunkte + 11);

                    indices.Add((uint)beginnGehaeusepunkte + 6);
                    indices.Add((uint)beginnGehaeusepunkte + 10);
                    indices.Add((uint)beginnGehaeusepunkte + 11);

                    indices.Add((uint)beginnGehaeusepunkte + 10);
                    indices.Add((uint)beginnGehaeusepunkte + 6);
                    indices.Add((uint)beginnGehaeusepunkte + 8);

                    indices.Add((uint)beginnGehaeusepunkte + 6);
                    indices.Add((uint)beginnGehaeusepunkte + 4);
                    indices.Add((uint)beginnGehaeusepunkte + 8);

                    indices.Add((uint)beginnGehaeusepunkte + 5);
                    indices.Add((uint)beginnGehaeusepunkte + 9);
                    indices.Add((uint)beginnGehaeusepunkte + 4);

                    indices.Add((uint)beginnGehaeusepunkte + 8);
                    indices.Add((uint)beginnGehaeusepunkte + 4);
                    indices.Add((uint)beginnGehaeusepunkte + 9);

                    // Base, offsets 12–19: two triangles for the y = 0.12 face, two for the y =
                    // 0.15 face and eight for the four sides.
                    indices.Add((uint)beginnGehaeusepunkte + 12);
                    indices.Add((uint)beginnGehaeusepunkte + 13);
                    indices.Add((uint)beginnGehaeusepunkte + 14);

                    indices.Add((uint)beginnGehaeusepunkte + 12);
                    indices.Add((uint)beginnGehaeusepunkte + 14);
                    indices.Add((uint)beginnGehaeusepunkte + 15);

                    indices.Add((uint)beginnGehaeusepunkte + 16);
                    indices.Add((uint)beginnGehaeusepunkte + 18);
                    indices.Add((uint)beginnGehaeusepunkte + 17);

                    indices.Add((uint)beginnGehaeusepunkte + 16);
                    indices.Add((uint)beginnGehaeusepunkte + 19);
                    indices.Add((uint)beginnGehaeusepunkte + 18);

                    indices.Add((uint)beginnGehaeusepunkte + 12);
                    indices.Add((uint)beginnGehaeusepunkte + 17);
                    indices.Add((uint)beginnGehaeusepunkte + 13);

                    indices.Add((uint)beginnGehaeusepunkte + 12);
                    indices.Add((uint)beginnGehaeusepunkte + 16);
                    indices.Add((uint)beginnGehaeusepunkte + 17);

                    indices.Add((uint)beginnGehaeusepunkte + 18);
                    indices.Add((uint)beginnGehaeusepunkte + 15);
                    indices.Add((uint)beginnGehaeusepunkte + 14);

                    indices.Add((uint)beginnGehaeusepunkte + 18);
                    indices.Add((uint)beginnGehaeusepunkte + 19);
                    indices.Add((uint)beginnGehaeusepunkte + 15);

                    indices.Add((uint)beginnGehaeusepunkte + 17);
                    indices.Add((uint)beginnGehaeusepunkte + 14);
                    indices.Add((uint)beginnGehaeusepunkte + 13);

                    indices.Add((uint)beginnGehaeusepunkte + 17);
                    indices.Add((uint)beginnGehaeusepunkte + 18);
                    indices.Add((uint)beginnGehaeusepunkte + 14);

                    indices.Add((uint)beginnGehaeusepunkte + 19);
                    indices.Add((uint)beginnGehaeusepunkte + 16);
                    indices.Add((uint)beginnGehaeusepunkte + 15);

                    indices.Add((uint)beginnGehaeusepunkte + 15);
                    indices.Add((uint)beginnGehaeusepunkte + 16);
                    indices.Add((uint)beginnGehaeusepunkte + 12);

                    // Yoke, offsets 20–35: 28 triangles built from the crossbar points 20–27 and
                    // the arm top points 28–35, in the order the points were added in
                    // erstellePunkte.
                    indices.Add((uint)beginnGehaeusepunkte + 20);
                    indices.Add((uint)beginnGehaeusepunkte + 23);
                    indices.Add((uint)beginnGehaeusepunkte + 21);

                    indices.Add((uint)beginnGehaeusepunkte + 23);
                    indices.Add((uint)beginnGehaeusepunkte + 22);
                    indices.Add((uint)beginnGehaeusepunkte + 21);

                    indices.Add((uint)beginnGehaeusepunkte + 20);
                    indices.Add((uint)beginnGehaeusepunkte + 28);
                    indices.Add((uint)beginnGehaeusepunkte + 23);

                    indices.Add((uint)beginnGehaeusepunkte + 31);
                    indices.Add((uint)beginnGehaeusepunkte + 23);
                    indices.Add((uint)beginnGehaeusepunkte + 28);

                    indices.Add((uint)beginnGehaeusepunkte + 22);
                    indices.Add((uint)beginnGehaeusepunkte + 30);
                    indices.Add((uint)beginnGehaeusepunkte + 21);

                    indices.Add((uint)beginnGehaeusepunkte + 21);
                    indices.Add((uint)beginnGehaeusepunkte + 30);
                    indices.Add((uint)beginnGehaeusepunkte + 29);

                    indices.Add((uint)beginnGehaeusepunkte + 23);
                    indices.Add((uint)beginnGehaeusepunkte + 27);
                    indices.Add((uint)beginnGehaeusepunkte + 26);

                    indices.Add((uint)beginnGehaeusepunkte + 23);
                    indices.Add((uint)beginnGehaeusepunkte + 26);
                    indices.Add((uint)beginnGehaeusepunkte + 22);

                    indices.Add((uint)beginnGehaeusepunkte + 24);
                    indices.Add((uint)beginnGehaeusepunkte + 20);
                    indices.Add((uint)beginnGehaeusepunkte + 25);

                    indices.Add((uint)beginnGehaeusepunkte + 20);
                    indices.Add((uint)beginnGehaeusepunkte + 21);
                    indices.Add((uint)beginnGehaeusepunkte + 25);

                    indices.Add((uint)beginnGehaeusepunkte + 26);
                    indices.Add((uint)beginnGehaeusepunkte + 27);
                    indices.Add((uint)beginnGehaeusepunkte + 24);

                    indices.Add((uint)beginnGehaeusepunkte + 25);
                    indices.Add((uint)beginnGehaeusepunkte + 26);
                    indices.Add((uint)beginnGehaeusepunkte + 24);

                    indices.Add((uint)beginnGehaeusepunkte + 23);
                    indices.Add((uint)beginnGehaeusepunkte + 31);
                    indices.Add((uint)beginnGehaeusepunkte + 27);

                    indices.Add((uint)beginnGehaeusepunkte + 27);
                    indices.Add((uint)beginnGehaeusepunkte + 31);
                    indices.Add((uint)beginnGehaeusepunkte + 35);

                    indices.Add((uint)beginnGehaeusepunkte + 22);
                    indices.Add((uint)beginnGehaeusepunkte + 26);
                    indices.Add((uint)beginnGehaeusepunkte + 30);

                    indices.Add((uint)beginnGehaeusepunkte + 30);
                    indices.Add((uint)beginnGehaeusepunkte + 26);
                    indices.Add((uint)beginnGehaeusepunkte + 34);

                    indices.Add((uint)beginnGehaeusepunkte + 20);
                    indices.Add((uint)beginnGehaeusepunkte + 24);
                    indices.Add((uint)beginnGehaeusepunkte + 28);

                    indices.Add((uint)beginnGehaeusepunkte + 28);
                    indices.Add((uint)beginnGehaeusepunkte + 24);
                    indices.Add((uint)beginnGehaeusepunkte + 32);

                    indices.Add((uint)beginnGehaeusepunkte + 21);
                    indices.Add((uint)beginnGehaeusepunkte + 29);
                    indices.Add((uint)beginnGehaeusepunkte + 33);

                    indices.Add((uint)beginnGehaeusepunkte + 33);
                    indices.Add((uint)beginnGehaeusepunkte + 25);
                    indices.Add((uint)beginnGehaeusepunkte + 21);

                    indices.Add((uint)beginnGehaeusepunkte + 26);
                    indices.Add((uint)beginnGehaeusepunkte + 25);
                    indices.Add((uint)beginnGehaeusepunkte + 34);

                    indices.Add((uint)beginnGehaeusepunkte + 25);
                    indices.Add((uint)beginnGehaeusepunkte + 33);
                    indices.Add((uint)beginnGehaeusepunkte + 34);

                    indices.Add((uint)beginnGehaeusepunkte + 35);
                    indices.Add((uint)beginnGehaeusepunkte + 24);
                    indices.Add((uint)beginnGehaeusepunkte + 27);

                    indices.Add((uint)beginnGehaeusepunkte + 35);
                    indices.Add((uint)beginnGehaeusepunkte + 32);
                    indices.Add((uint)beginnGehaeusepunkte + 24);

                    indices.Add((uint)beginnGehaeusepunkte + 28);
                    indices.Add((uint)beginnGehaeusepunkte + 32);
                    indices.Add((uint)beginnGehaeusepunkte + 35);

                    indices.Add((uint)beginnGehaeusepunkte + 35);
                    indices.Add((uint)beginnGehaeusepunkte + 31);
                    indices.Add((uint)beginnGehaeusepunkte + 28);

                    indices.Add((uint)beginnGehaeusepunkte + 30);
                    indices.Add((uint)beginnGehaeusepunkte + 34);
                    indices.Add((uint)beginnGehaeusepunkte + 33);

                    indices.Add((uint)beginnGehaeusepunkte + 30);
                    indices.Add((uint)beginnGehaeusepunkte + 33);
                    indices.Add((uint)beginnGehaeusepunkte + 29);

                    break;
                case "Spot":
                    // One pass per inner ring point i (offsets 1 to spotecken). It adds a triangle
                    // from the tip to i and the next inner point, then two triangles joining those
                    // to outer point i+spotecken and the outer point after it. With
                    // beginnGehaeusepunkte 100, i = 101 gives (100, 101, 102), (101, 109, 110) and
                    // (101, 110, 102).
                    for (int i = beginnGehaeusepunkte + 1; i < beginnGehaeusepunkte + spotecken + 1; i++)
                    {
                        indices.Add((uint)beginnGehaeusepunkte);
                        indices.Add((uint)i);
                        // The last inner point wraps to the first inner point (offset 1), and its
                        // outer partner wraps to the first outer point (offset spotecken+1). With
                        // 100 as start, i = 108 gives (100, 108, 101), (108, 116, 109) and (108,
                        // 109, 101).
                        if ((i + 1) >= (beginnGehaeusepunkte + spotecken + 1))
                        {
                            indices.Add((uint)(beginnGehaeusepunkte + 1));
                        }
                        else
                        {
                            indices.Add((uint)(i + 1));
                        }

                        indices.Add((uint)i);
                        indices.Add((uint)(i + spotecken));
                        if ((i + 1) >= (beginnGehaeusepunkte + spotecken + 1))
                        {
                            indices.Add((uint)(beginnGehaeusepunkte + spotecken + 1));
                        }
                        else
                        {
                            indices.Add((uint)(i + spotecken+1));
                        }

                        indices.Add((uint)i);
                        if ((i + 1) >= (beginnGehaeusepunkte + spotecken + 1))
                        {
                            indices.Add((uint)(beginnGehaeusepunkte + spotecken + 1));
                            indices.Add((uint)(beginnGehaeusepunkte + 1));
                        }
                        else
                        { 
                        indices.Add((uint)(i + spotecken+1));
                            indices.Add((uint)(i + 1));
                        }
                    }
                    // Closes the wide end with a fan from the first outer point, adding (first
                    // outer, i+1, i) for offsets spotecken+2 to 2·spotecken−1. With spotecken 8
                    // that is 6 triangles, from offsets (9, 11, 10) to (9, 16, 15), covering all 8
                    // outer points.
                    for (int i = beginnGehaeusepunkte + spotecken + 2; i < beginnGehaeusepunkte + 2 * spotecken; i++)
                    {
                        indices.Add((uint)(beginnGehaeusepunkte + spotecken + 1));
                        indices.Add((uint)(i + 1));
                        indices.Add((uint)(i));

                    }
                    break;
                case "Bar":
                    // Four sides join the upper rectangle (offsets 0–3) to the lower one (4–7),
                    // two triangles each, wrapping from 3 back to 0.
                    indices.Add((uint)beginnGehaeusepunkte);
                    indices.Add((uint)(beginnGehaeusepunkte + 4));
                    indices.Add((uint)(beginnGehaeusepunkte + 1));

                    indices.Add((uint)(beginnGehaeusepunkte + 1));
                    indices.Add((uint)(beginnGehaeusepunkte + 4));
                    indices.Add((uint)(beginnGehaeusepunkte + 5));

                    indices.Add((uint)(beginnGehaeusepunkte + 1));
                    indices.Add((uint)(beginnGehaeusepunkte + 5));
                    indices.Add((uint)(beginnGehaeusepunkte + 2));

                    indices.Add((uint)(beginnGehaeusepunkte + 2));
                    indices.Add((uint)(beginnGehaeusepunkte + 5));
                    indices.Add((uint)(beginnGehaeusepunkte + 6));

                    indices.Add((uint)(beginnGehaeusepunkte + 2));
                    indices.Add((uint)(beginnGehaeusepunkte + 6));
                    indices.Add((uint)(beginnGehaeusepunkte + 3));

                    indices.Add((uint)(beginnGehaeusepunkte + 3));
                    indices.Add((uint)(beginnGehaeusepunkte + 6));
                    indices.Add((uint)(beginnGehaeusepunkte + 7));

                    indices.Add((uint)(beginnGehaeusepunkte + 3));
                    indices.Add((uint)(beginnGehaeusepunkte + 7));
                    indices.Add((uint)(beginnGehaeusepunkte + 0));

                    
                    indices.Add((uint)(beginnGehaeusepunkte + 0));
                    indices.Add((uint)(beginnGehaeusepunkte + 7));
                    indices.Add((uint)(beginnGehaeusepunkte + 4));

                    // Cap over the upper rectangle at offsets 0–3; the lower rectangle at 4–7 gets
                    // no cap here.
                    indices.Add((uint)(beginnGehaeusepunkte + 0));
                    indices.Add((uint)(beginnGehaeusepunkte + 1));
                    indices.Add((uint)(beginnGehaeusepunkte + 2));

                    indices.Add((uint)(beginnGehaeusepunkte + 2));
                    indices.Add((uint)(beginnGehaeusepunkte + 3));
                    indices.Add((uint)(beginnGehaeusepunkte + 0));
                    break;
            }
            
        }
        
    }
}
