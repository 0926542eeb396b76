/*
 * Shows geometry in a Windows Forms window through Direct3D 11 via SharpDX. PrePare and Run each
 * build the form and its input handlers, the device and swap chain, the colour and depth targets,
 * shaders compiled at run time, the input layout and the vertex and constant buffers, and then
 * block in RenderLoop, which calls renderCallBack every frame until the form closes. Each frame
 * rebuilds the size-dependent buffers after a resize, writes the view and projection matrices and
 * draws virtices. The mouse handlers feed the ArcBall and the pan and wheel fields, and the frame
 * uses up each wheel step. The Solid constructor triangulates Revit solids and measures their
 * extents in local variables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime;

using SharpDX;
using SharpDX.Direct3D;
using SharpDX.Direct3D11;
using SharpDX.DXGI;
using SharpDX.D3DCompiler;
using SharpDX.Windows;

using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.ExtensibleStorage;

using Color = SharpDX.Color;
using Device = SharpDX.Direct3D11.Device;
using Point = System.Drawing.Point;
namespace CreateBricks
{
    class RevitD3DPresentation : IDisposable
    {
        /// <summary>
        /// Set to true by the FormClosed handler, so callers can poll it once the window has gone.
        /// </summary>
        public bool isClose = false;
        /// <summary>
        /// True while the left button is held; during that time MouseMove passes pointer positions
        /// to the ArcBall.
        /// </summary>
        private bool is_Rotating = false;
        /// <summary>
        /// True while the right button is held; during that time MouseMove pans.
        /// </summary>
        private bool is_Paning = false;
        private bool is_Zooming = false;
        /// <summary>
        /// Holds the rotation and translation state; the setup methods create it from the form's
        /// outer size.
        /// </summary>
        private ArcBall m_ArcBall;
        /// <summary>
        /// The pending wheel step: the wheel handler sets it to 240 or -240, and renderCallBack
        /// resets it to 0 after applying the step.
        /// </summary>
        int m_MouseWheelDelta;
        /// <summary>
        /// The zoom radius, which renderCallBack keeps between m_MinRadius (0.001) and m_MaxRadius
        /// (300).
        /// </summary>
        float m_Radius;
        float m_MaxRadius;
        float m_MinRadius;
        /// <summary>
        /// The pan anchor in pixels; (0, 0) means no anchor yet, so MouseMove only records the
        /// position on that move.
        /// </summary>
        Point m_PanStart;
        Point m_PanEnd;

        RenderForm m_Form;
        Device device = null;
        SwapChain swapChain = null;
        DeviceContext context = null;
        Factory factory = null;
        CompilationResult vertexShaderByteCode = null;
        VertexShader vertexShader = null;
        CompilationResult pixelShaderByteCode = null;
        PixelShader pixelShader = null;
        ShaderSignature signature = null;
        InputLayout layout = null;
        SharpDX.Direct3D11.Buffer verticesBuffer = null;
        SharpDX.Direct3D11.Buffer contantBuffer = null;
        /// <summary>
        /// Set by the Resize handler and cleared at the end of the frame that rebuilt the buffers.
        /// </summary>
        bool userResized;
        Texture2D backBuffer = null;
        RenderTargetView renderView = null;
        Texture2D depthBuffer = null;
        DepthStencilView depthView = null;
        /// <summary>
        /// A flat array of Vector4 values, read three at a time as the position, normal and colour
        /// of each vertex.
        /// </summary>
        Vector4[] virtices = null;

        public RevitD3DPresentation(List<List<XYZ>> triList)
        {
            // Read through the 48-byte layout, these six values form two vertices. The first has
            // position (-1, 0, -1, 1), normal (-1, 0, 1, 1) and colour (1, 0, 1, 1); the second
            // has position (1, 0, 1, 1), normal (1, 0, -1, 1) and colour (-1, 0, -1, 1).
            virtices = new Vector4[]
            {
                new Vector4(-1.0f, 0.0f, -1.0f, 1.0f),
                new Vector4(-1.0f, 0.0f,  1.0f, 1.0f),
                new Vector4( 1.0f, 0.0f,  1.0f, 1.0f),
                new Vector4( 1.0f, 0.0f,  1.0f, 1.0f),
                new Vector4( 1.0f, 0.0f, -1.0f, 1.0f),
                new Vector4(-1.0f, 0.0f, -1.0f, 1.0f)
            };
        }
        public RevitD3DPresentation(List<Solid> solidList, List<Solid> wallSolids)
        {
            // Reassigned for each pass from the derivatives of a face, then shared by the inverse
            // mapping of every triangle in that pass.
            Transform transform = null;
            // Six helpers that return the largest or smallest X, Y or Z of a point list; Max and
            // Min throw on an empty list.
            Func<List<XYZ>, double> maxX_Content = delegate(List<XYZ> ptList) { return ptList.Max((XYZ pt) => pt.X); };
            Func<List<XYZ>, double> maxY_Content = delegate(List<XYZ> ptList) { return ptList.Max((XYZ pt) => pt.Y); };
            Func<List<XYZ>, double> maxZ_Content = delegate(List<XYZ> ptList) { return ptList.Max((XYZ pt) => pt.Z); };
            Func<List<XYZ>, double> minX_Content = delegate(List<XYZ> ptList) { return ptList.Min((XYZ pt) => pt.X); };
            Func<List<XYZ>, double> minY_Content = delegate(List<XYZ> ptList) { return ptList.Min((XYZ pt) => pt.Y); };
            Func<List<XYZ>, double> minZ_Content = delegate(List<XYZ> ptList) { return ptList.Min((XYZ pt) => pt.Z); };
            float factor = 10;
            string str = "";
            #region 墙上创建洞口试验代码
            // Each pass collects the triangles of every face of every solid in wallSolids, not
            // just those of wallSolids[i], so tri holds the whole list's triangles on every pass.
            for (int i = 0; i < wallSolids.Count; i++)
            {
                List<List<XYZ>> tri = new List<List<XYZ>>();

                foreach (var cube in wallSolids)
                {
                    // Face.Triangulate gives one mesh per face, and the three vertices of each
                    // mesh triangle become one three-point list.
                    List<Mesh> meshs = cube.Faces.Cast<Face>().Select(f => f.Triangulate()).ToList();

                    foreach (var mesh in meshs)
                    {
                        List<List<XYZ>> TriangleList = new List<List<XYZ>>();
                        for (int i0 = 0; i0 < mesh.NumTriangles; i0++)
                        {
                            MeshTriangle triangle = mesh.get_Triangle(i0);
                            List<XYZ> xyzList = new List<XYZ>()
                            {
                                triangle.get_Vertex(0),
                                triangle.get_Vertex(1),
                                triangle.get_Vertex(2),
                            };

                            TriangleList.Add(xyzList);
                        }

                        tri.AddRange(TriangleList);
                    }
                }

                // ComputeDerivatives at the middle of the face's parameter range, (0.5, 0.5),
                // returns a transform whose origin is the face point there. Its inverse maps model
                // points into that local frame, and wallSolids[i] must have at least one face for
                // get_Item(0) to succeed.
                transform = wallSolids[i].Faces.get_Item(0).ComputeDerivatives(new UV(0.5, 0.5));
                List<List<XYZ>> tri_tranform = new List<List<XYZ>>();
                foreach (var item in tri)
                {
                    // Each triangle is mapped into the local frame and its vertex order is
                    // reversed, which flips its winding.
                    var tri_tranform01 = item.Select(pt =>
                    {
                        return transform.Inverse.OfPoint(pt);
                    }).Reverse().ToList();

                    tri_tranform.Add(tri_tranform01);
                }

                if (tri.Count > 0)
                {
                    List<List<XYZ>> re = new List<List<XYZ>>();
                    int s = 0;
                    // re receives the same triangle lists, in the same order.
                    for (int j = 0; j < tri.Count; j++)
                    {
                        Face face = wallSolids[i].Faces.get_Item(0);
                        List<XYZ> ptList = tri[j];
                        re.Add(ptList);
                    }
                    // When exactly 12 triangles were collected, tri and its mapped copies are
                    // rebuilt from re.
                    if (tri.Count == 12)
                    {
                        tri = re;
                        tri_tranform = new List<List<XYZ>>();
                        foreach (var item1 in tri)
                        {
                            var tri_tranform01 = item1.Select(pt =>
                            {
                                return transform.Inverse.OfPoint(pt);
                            }).Reverse().ToList();

                            tri_tranform.Add(tri_tranform01);
                        }
                    }
                    // The extents come from tri[0] alone, the first triangle in model coordinates,
                    // not from all triangles.
                    double maxX = maxX_Content(tri[0]);
                    double minX = minX_Content(tri[0]);
                    double wide;

                    double maxY = maxY_Content(tri[0]);
                    double minY = minY_Content(tri[0]);
                    double height;

                    double maxZ = maxZ_Content(tri[0]);
                    double minZ = minZ_Content(tri[0]);
                    double thick;

                    // Each case measures the three spans in the same way; the cases differ only in
                    // the axis used for the thickness test.
                    switch (str)
                    {
                        case "X":
                            // The conditional always yields the non-negative difference; for
                            // example, maxX 5 and minX 2 give 3 whichever way round they are.
                            wide = maxX > minX ? maxX - minX : minX - maxX;

                            height = maxY > minY ? maxY - minY : minY - maxY;

                            thick = maxZ > minZ ? maxZ - minZ : minZ - maxZ;
                            foreach (var item in tri_tranform)
                            {
                                // k is how far the largest X of the mapped triangle lies below
                                // maxX of the first unmapped triangle.
                                double k = maxX - item.Max(pt => pt.X);

                                // pt.X - (pt.X - k) reduces to k, so the first point yields
                                // (int)|k| when its X equals maxX exactly and 0 otherwise;
                                // FirstOrDefault keeps only the first point's value. Example: k =
                                // 2.7 gives 2, because the cast truncates.
                                int j1 = item.Select(pt =>
                                {
                                    if (pt.X == maxX)
                                        return ((int)Math.Abs(pt.X - (pt.X - k)));
                                    else
                                        return ((int)Math.Abs(pt.X - pt.X));
                                }).Select(d => d).FirstOrDefault();
                                double dd = item.Max(pt => pt.X) - item.Min(pt => pt.X);
                                // thick takes j1 for every mapped triangle whose X span differs
                                // from wide by 0.001 or more, so the last such triangle in the
                                // loop decides the value.
                                thick = Math.Abs(wide - dd) >= 0.001 ? j1 : thick;
                            }
                            break;
                        case "Y":
                            wide = maxX > minX ? maxX - minX : minX - maxX;

                            height = maxY > minY ? maxY - minY : minY - maxY;

                            thick = maxZ > minZ ? maxZ - minZ : minZ - maxZ;
                            foreach (var item in tri_tranform)
                            {
                                // The same steps as the X case, run on Y values; the span is still
                                // compared with wide.
                                double k = maxY - item.Max(pt => pt.Y);

                                int j1 = item.Select(pt =>
                                {
                                    if (pt.Y == maxY)
                                        return ((int)Math.Abs(pt.Y - (pt.Y - k)));
                                    else
                                        return ((int)Math.Abs(pt.Y - pt.Y));
                                }).Select(d => d).FirstOrDefault();
                                double dd = item.Max(pt => pt.Y) - item.Min(pt => pt.Y);
                                thick =
                                    Math.Abs(wide - dd) >= 0.001?
                                     j1
                                     : thick;
                            }
                            break;
                        case "Z":
                            wide = maxX > minX ? maxX - minX : minX - maxX;

                            height = maxY > minY ? maxY - minY : minY - maxY;

                            thick = maxZ > minZ ? maxZ - minZ : minZ - maxZ;
                            foreach (var item in tri_tranform)
                            {
                                // The same steps as the X case, run on Z values and compared with
                                // wide.
                                double k = maxZ - item.Max(pt => pt.Z);

                                int j1 = item.Select(pt =>
                                {
                                    if (pt.Z == maxZ)
                                        return ((int)Math.Abs(pt.Z - (pt.Z - k)));
                                    else
                                        return ((int)Math.Abs(pt.Z - pt.Z));
                                }).Select(d => d).FirstOrDefault();
                                double dd = item.Max(pt => pt.Z) - item.Min(pt => pt.Z);
                                thick =
                                   Math.Abs(wide - dd) >= 0.001 ?
                                    j1
                                    : thick;
                            }
                            break;
                    }
                }
            }

            #endregion

            // Repeats the wall measurement once for each entry of solidList; each pass
            // triangulates every solid in wallSolids and takes its transform from the first face
            // of solidList[0].
            for (int i = 0; i < solidList.Count; i++)
            {
                List<List<XYZ>> tri = new List<List<XYZ>>();

                foreach (var cube in wallSolids)
                {
                    List<Mesh> meshs = cube.Faces.Cast<Face>().Select(f => f.Triangulate()).ToList();

                    foreach (var mesh in meshs)
                    {
                        List<List<XYZ>> TriangleList = new List<List<XYZ>>();
                        for (int i0 = 0; i0 < mesh.NumTriangles; i0++)
                        {
                            MeshTriangle triangle = mesh.get_Triangle(i0);
                            List<XYZ> xyzList = new List<XYZ>()
                            {
                                triangle.get_Vertex(0),
                                triangle.get_Vertex(1),
                                triangle.get_Vertex(2),
                            };

                            TriangleList.Add(xyzList);
                        }

                        tri.AddRange(TriangleList);
                    }
                }

                transform = solidList[0].Faces.get_Item(0).ComputeDerivatives(new UV(0.5, 0.5));
                List<List<XYZ>> tri_tranform = new List<List<XYZ>>();
                foreach (var item in tri)
                {
                    var tri_tranform01 = item.Select(pt =>
                    {
                        return transform.Inverse.OfPoint(pt);
                    }).Reverse().ToList();

                    tri_tranform.Add(tri_tranform01);
                }

                if (tri.Count > 0)
                {
                    List<List<XYZ>> re = new List<List<XYZ>>();
                    int s = 0;
                    for (int j = 0; j < tri.Count; j++)
                    {
                        Face face = solidList[0].Faces.get_Item(0);
                        List<XYZ> ptList = tri[j];
                        re.Add(ptList);
                    }
                    if (tri.Count == 12)
                    {
                        tri = re;
                        tri_tranform = new List<List<XYZ>>();
                        foreach (var item1 in tri)
                        {
                            var tri_tranform01 = item1.Select(pt =>
                            {
                                return transform.Inverse.OfPoint(pt);
                            }).Reverse().ToList();

                            tri_tranform.Add(tri_tranform01);
                        }
                    }
                    double maxX = maxX_Content(tri[0]);
                    double minX = minX_Content(tri[0]);
                    double wide;

                    double maxY = maxY_Content(tri[0]);
                    double minY = minY_Content(tri[0]);
                    double height;

                    double maxZ = maxZ_Content(tri[0]);
                    double minZ = minZ_Content(tri[0]);
                    double thick;

                    switch (str)
                    {
                        case "X":
                            wide = maxX > minX ? maxX - minX : minX - maxX;

                            height = maxY > minY ? maxY - minY : minY - maxY;

                            thick = maxZ > minZ ? maxZ - minZ : minZ - maxZ;
                            foreach (var item in tri_tranform)
                            {
                                double k = maxX - item.Max(pt => pt.X);

                                int j1 = item.Select(pt =>
                                {
                                    if (pt.X == maxX)
                                        return ((int)Math.Abs(pt.X - (pt.X - k)));
                                    else
                                        return ((int)Math.Abs(pt.X - pt.X));
                                }).Select(d => d).FirstOrDefault();
                                double dd = item.Max(pt => pt.X) - item.Min(pt => pt.X);
                                thick = Math.Abs(wide - dd) >= 0.001 ? j1 : thick;
                            }
                            break;
                        case "Y":
                            wide = maxX > minX ? maxX - minX : minX - maxX;

                            height = maxY > minY ? maxY - minY : minY - maxY;

                            thick = maxZ > minZ ? maxZ - minZ : minZ - maxZ;
                            foreach (var item in tri_tranform)
                            {
                                double k = maxY - item.Max(pt => pt.Y);

                                int j1 = item.Select(pt =>
                                {
                                    if (pt.Y == maxY)
                                        return ((int)Math.Abs(pt.Y - (pt.Y - k)));
                                    else
                                        return ((int)Math.Abs(pt.Y - pt.Y));
                                }).Select(d => d).FirstOrDefault();
                                double dd = item.Max(pt => pt.Y) - item.Min(pt => pt.Y);
                                thick =
                                    Math.Abs(wide - dd) >= 0.001?
                                     j1
                                     : thick;
                            }
                            break;
                        case "Z":
                            wide = maxX > minX ? maxX - minX : minX - maxX;

                            height = maxY > minY ? maxY - minY : minY - maxY;

                            thick = maxZ > minZ ? maxZ - minZ : minZ - maxZ;
                            foreach (var item in tri_tranform)
                            {
                                double k = maxZ - item.Max(pt => pt.Z);

                                int j1 = item.Select(pt =>
                                {
                                    if (pt.Z == maxZ)
                                        return ((int)Math.Abs(pt.Z - (pt.Z - k)));
                                    else
                                        return ((int)Math.Abs(pt.Z - pt.Z));
                                }).Select(d => d).FirstOrDefault();
                                double dd = item.Max(pt => pt.Z) - item.Min(pt => pt.Z);
                                thick =
                                   Math.Abs(wide - dd) >= 0.001 ?
                                    j1
                                    : thick;
                            }
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Builds the window and the Direct3D pipeline, then blocks in the render loop until the
        /// form closes.
        /// </summary>
        public void PrePare()
        {
            // The window is titled "Show" and opens maximised; Escape closes it, and closing sets
            // isClose.
            m_Form = new RenderForm("Show");
            m_Form.MouseWheel += Form_MouseWheel;

            m_Form.MouseDown += Form_MouseDown;
            m_Form.MouseMove += Form_MouseMove;
            m_Form.MouseUp += Form_MouseUp;
            m_Form.Resize += (sender, args) => userResized = true;
            m_Form.WindowState = FormWindowState.Maximized;
            m_Form.KeyUp += (sender, args) => { if (args.KeyCode == Keys.Escape) m_Form.Close(); };
            m_Form.FormClosed += (sender, args) => { isClose = true; };
            // A single windowed back buffer in 8-bit RGBA at the current client size, with a 60/1
            // refresh rate and no multisampling; Discard lets its contents be dropped after
            // Present.
            SwapChainDescription desc = new SwapChainDescription()
            {
                BufferCount = 1,
                ModeDescription =
                    new ModeDescription(this.m_Form.ClientSize.Width,
                                        this.m_Form.ClientSize.Height,
                                        new Rational(60, 1), Format.R8G8B8A8_UNorm),
                IsWindowed = true,
                OutputHandle = this.m_Form.Handle,
                SampleDescription = new SampleDescription(1, 0),
                SwapEffect = SwapEffect.Discard,
                Usage = Usage.RenderTargetOutput
            };

            // No creation flags are set, so the device does not need the Direct3D debug layer.
            Device.CreateWithSwapChain(DriverType.Hardware, DeviceCreationFlags.None, desc, out device, out swapChain);

            context = device.ImmediateContext;

            // The factory is the swap chain's parent; IgnoreAll stops DXGI from handling Alt+Enter
            // and its other window keys for this form.
            factory = swapChain.GetParent<Factory>();
            factory.MakeWindowAssociation(m_Form.Handle, WindowAssociationFlags.IgnoreAll);

            // Back buffer 0, wrapped as a texture so that a render target view can point at it.
            backBuffer = Texture2D.FromSwapChain<Texture2D>(swapChain, 0);

            renderView = new RenderTargetView(device, backBuffer);

            m_Form.ClientSize = new System.Drawing.Size(desc.ModeDescription.Width, desc.ModeDescription.Height);

            // A depth buffer at the client size with 32-bit float depth and 8 bits of stencil; it
            // must match the render target's size for the two to be bound together.
            depthBuffer = new Texture2D(device,
                                        new Texture2DDescription()
                                        {
                                            Format = Format.D32_Float_S8X24_UInt,
                                            ArraySize = 1,
                                            MipLevels = 1,
                                            Width = m_Form.ClientSize.Width,
                                            Height = m_Form.ClientSize.Height,
                                            SampleDescription = new SampleDescription(1, 0),
                                            Usage = ResourceUsage.Default,
                                            BindFlags = BindFlags.DepthStencil,
                                            CpuAccessFlags = CpuAccessFlags.None,
                                            OptionFlags = ResourceOptionFlags.None
                                        });

            depthView = new DepthStencilView(device, depthBuffer);

            // The viewport covers the whole client area, with a depth range from 0 to 1.
            context.Rasterizer.SetViewport(new ViewportF(0, 0, m_Form.ClientSize.Width, m_Form.ClientSize.Height, 0.0f, 1.0f));
            // Solid fill with back-face culling; with the default front winding, triangles whose
            // screen vertices run counter-clockwise are dropped.
            context.Rasterizer.State = new RasterizerState(device, new RasterizerStateDescription()
            {
                FillMode = FillMode.Solid,
                CullMode = CullMode.Back,
                IsMultisampleEnabled = true,
                IsAntialiasedLineEnabled = true
            });

            // Binds the depth and colour targets together; renderCallBack binds them again after a
            // resize.
            context.OutputMerger.SetTargets(depthView, renderView);
            string m_Shader;
            // The HLSL source is built in two parts; the cbuffer lists View before Projection, the
            // same order in which renderCallBack writes the matrices.
            m_Shader = @"
                      cbuffer Transforms
                      {
	                 float4x4 View;
                     float4x4 Projection;
                      };

                      struct VertexShaderInput
                     {
                  float4 position : POSITION;
                  float4 normal : NORMAL;
                  float4 color : COLOR;
               };

                   struct PixelShaderInput
                     {
                      float4 color : COLOR;
                    float4 position : SV_POSITION;
                       float4 normal : NORMAL;
                          float3 position_world : POSITION_WORLD;
                          float3 position_view : POSITION_VIEW;
                            };

                    //PixelShaderInput Transform(VertexShaderInput input)
                    //{
                    //if (input.normal.z == 0)
                    //{
                    //PixelShaderInput output;
                    //output.position = mul(input.position, View);
                    //output.position = mul(output.position, Projection);

                    //output.normal = mul(input.normal, View);
                    //output.normal = mul(output.normal, Projection);

                    //output.color = input.color;

                    //return output;
                    //	return input;
                    //}
                    //else
                    //{
                    //	PixelShaderInput output;
                    //	output.position = mul(input.position, View);
                    //	output.position = mul(output.position, Projection);

                    //	output.normal = mul(input.normal, View);
                    //	output.normal = mul(output.normal, Projection);

                    //	output.color = input.color;

                    //	return output;
                    //}			 
                    //                    }";
            // The pixel shader returns the vertex colour; the values both branches write to
            // target are not used.
            m_Shader = m_Shader + @" 
                        PixelShaderInput VSMain(VertexShaderInput input)
                        {
                        PixelShaderInput output;
                        output.position = mul(input.position, View);
                        output.position = mul(output.position, Projection);

                        output.normal = mul(input.normal, View);
                        output.normal = mul(output.normal, Projection);

                        output.color = input.color;

                        return output;
                        }

                        float4 PSMain(float4 color : COLOR,
	                        float4 normal : NORMAL) : SV_TARGET
                        {
                        float4 target;
                        if (normal.z == 0)
                        {
	                        target.x = 0;
	                        target.y =0;
	                        target.z = 0;
	                        target.w =0;
//target.x=normal.x;
//target.y=normal.y;
//target.z=normal.z;
//						target.w = normal.w;

                        }else
                        {
//	target.x= normal.x;
//	target.y=normal.y;
//	target.z=normal.z;							
//	target.w= normal.w;

                            target.x = 0;
	                        target.y =0;
	                        target.z = 0;
	                        target.w =0;
                        }

                        return color;
                        }
                        ";

            // Both stages compile from the same source string with Shader Model 5 profiles, and
            // debug information is included.
            vertexShaderByteCode = ShaderBytecode.Compile(m_Shader, "VSMain", "vs_5_0", ShaderFlags.Debug);
            vertexShader = new VertexShader(device, vertexShaderByteCode);

            pixelShaderByteCode = ShaderBytecode.Compile(m_Shader, "PSMain", "ps_5_0", ShaderFlags.Debug);
            pixelShader = new PixelShader(device, pixelShaderByteCode);


            // The input signature is taken from the vertex shader bytecode so the input layout can
            // be matched against its semantics.
            signature = ShaderSignature.GetInputSignature(vertexShaderByteCode);

            // Three float4 elements at byte offsets 0, 16 and 32 in slot 0, matching POSITION,
            // NORMAL and COLOR in VertexShaderInput.
            layout = new InputLayout(device, signature,
                                     new[]
                                         {
                                             new InputElement("POSITION", 0, Format.R32G32B32A32_Float, 0, 0),
                                             new InputElement("NORMAL", 0, Format.R32G32B32A32_Float, 16, 0),
							                 new InputElement("COLOR", 0, Format.R32G32B32A32_Float, 32, 0),	
                                         });

            // Created from the virtices array, so that array must be filled before setup runs.
            verticesBuffer = SharpDX.Direct3D11.Buffer.Create(device, BindFlags.VertexBuffer, virtices);
            // Two 64-byte matrices, 128 bytes in all; the buffer is dynamic with CPU write access,
            // so it can be mapped with WriteDiscard every frame.
            contantBuffer = new SharpDX.Direct3D11.Buffer(device, Utilities.SizeOf<Matrix>() * 2, ResourceUsage.Dynamic, BindFlags.ConstantBuffer, CpuAccessFlags.Write, ResourceOptionFlags.None, 0);

            context.InputAssembler.InputLayout = layout;
            context.InputAssembler.PrimitiveTopology = PrimitiveTopology.TriangleList;
            // The stride of three Vector4 values (48 bytes) matches the input layout; the render
            // callback rebinds with the same stride.
            context.InputAssembler.SetVertexBuffers(0, new VertexBufferBinding(verticesBuffer, Utilities.SizeOf<Vector4>() * 3, 0));
            context.VertexShader.SetConstantBuffer(0, contantBuffer);
            context.VertexShader.Set(vertexShader);
            context.PixelShader.Set(pixelShader);

            // Sized from the form's outer width and height, not from the client size.
            m_ArcBall = new ArcBall(m_Form.Width, m_Form.Height);

            Vector3 m_EyePt = new Vector3(12.0f, 12.0f, -48.0f);
            Vector3 m_LookAt = new Vector3(12.0f, 12.0f, -1.0f);

            // Reset comes first; then the translation radius is set to 1.3 and the starting
            // translation to (12, 12, -48).
            m_ArcBall.Reset();
            m_ArcBall.SetTranslationRadius(1.3f);
            m_ArcBall.SetTranslation(m_EyePt.X, m_EyePt.Y, m_EyePt.Z);
            Matrix m_Arcball_pan_zoom = Matrix.Zero;
            // Wheel zoom starts at radius 1, with limits of 0.001 and 300; the pan anchor starts
            // at (0, 0), the no-anchor marker.
            m_Radius = 1.0f; m_MaxRadius = 300.0f; m_MinRadius = 0.001f;
            m_MouseWheelDelta = 0;
            m_PanStart = new Point(0, 0); m_PanEnd = new Point(0, 0);

            // Blocks here, calling renderCallBack every frame until the form closes.
            SharpDX.Windows.RenderLoop.Run(m_Form,renderCallBack);
        }
        /// <summary>
        /// Runs the same setup as PrePare, step for step, and ends in the same blocking render
        /// loop.
        /// </summary>
        public void Run()
        {
            m_Form = new RenderForm("Show");
            m_Form.MouseWheel += Form_MouseWheel;

            m_Form.MouseDown += Form_MouseDown;
            m_Form.MouseMove += Form_MouseMove;
            m_Form.MouseUp += Form_MouseUp;
            m_Form.Resize += (sender, args) => userResized = true;
            m_Form.WindowState = FormWindowState.Maximized;
            m_Form.KeyUp += (sender, args) => { if (args.KeyCode == Keys.Escape) m_Form.Close(); };
            m_Form.FormClosed += (sender, args) => { isClose = true; };
            SwapChainDescription desc = new SwapChainDescription()
            {
                BufferCount = 1,
                ModeDescription =
                    new ModeDescription(this.m_Form.ClientSize.Width,
                                        this.m_Form.ClientSize.Height,
                                        new Rational(60, 1), Format.R8G8B8A8_UNorm),
                IsWindowed = true,
                OutputHandle = this.m_Form.Handle,
                SampleDescription = new SampleDescription(1, 0),
                SwapEffect = SwapEffect.Discard,
                Usage = Usage.RenderTargetOutput
            };

            Device.CreateWithSwapChain(DriverType.Hardware, DeviceCreationFlags.None, desc, out device, out swapChain);

            context = device.ImmediateContext;

            factory = swapChain.GetParent<Factory>();
            factory.MakeWindowAssociation(m_Form.Handle, WindowAssociationFlags.IgnoreAll);

            backBuffer = Texture2D.FromSwapChain<Texture2D>(swapChain, 0);

            renderView = new RenderTargetView(device, backBuffer);

            m_Form.ClientSize = new System.Drawing.Size(desc.ModeDescription.Width, desc.ModeDescription.Height);

            depthBuffer = new Texture2D(device,
                                        new Texture2DDescription()
                                        {
                                            Format = Format.D32_Float_S8X24_UInt,
                                            ArraySize = 1,
                                            MipLevels = 1,
                                            Width = m_Form.ClientSize.Width,
                                            Height = m_Form.ClientSize.Height,
                                            SampleDescription = new SampleDescription(1, 0),
                                            Usage = ResourceUsage.Default,
                                            BindFlags = BindFlags.DepthStencil,
                                            CpuAccessFlags = CpuAccessFlags.None,
                                            OptionFlags = ResourceOptionFlags.None
                                        });

            depthView = new DepthStencilView(device, depthBuffer);

            context.Rasterizer.SetViewport(new ViewportF(0, 0, m_Form.ClientSize.Width, m_Form.ClientSize.Height, 0.0f, 1.0f));
            context.Rasterizer.State = new RasterizerState(device, new RasterizerStateDescription()
            {
                FillMode = FillMode.Solid,
                CullMode = CullMode.Back,
                IsMultisampleEnabled = true,
                IsAntialiasedLineEnabled = true
            });

            context.OutputMerger.SetTargets(depthView, renderView);
            string m_Shader;
            m_Shader = @"
                      cbuffer Transforms
                      {
	                 float4x4 View;
                     float4x4 Projection;
                      };

                      struct VertexShaderInput
                     {
                  float4 position : POSITION;
                  float4 normal : NORMAL;
                  float4 color : COLOR;
               };

                   struct PixelShaderInput
                     {
                      float4 color : COLOR;
                    float4 position : SV_POSITION;
                       float4 normal : NORMAL;
                          float3 position_world : POSITION_WORLD;
                          float3 position_view : POSITION_VIEW;
                            };

                    //PixelShaderInput Transform(VertexShaderInput input)
                    //{
                    //if (input.normal.z == 0)
                    //{
                    //PixelShaderInput output;
                    //output.position = mul(input.position, View);
                    //output.position = mul(output.position, Projection);

                    //output.normal = mul(input.normal, View);
                    //output.normal = mul(output.normal, Projection);

                    //output.color = input.color;

                    //return output;
                    //	return input;
                    //}
                    //else
                    //{
                    //	PixelShaderInput output;
                    //	output.position = mul(input.position, View);
                    //	output.position = mul(output.position, Projection);

                    //	output.normal = mul(input.normal, View);
                    //	output.normal = mul(output.normal, Projection);

                    //	output.color = input.color;

                    //	return output;
                    //}			 
                    //                    }";
            m_Shader = m_Shader + @" 
                        PixelShaderInput VSMain(VertexShaderInput input)
                        {
                        PixelShaderInput output;
                        output.position = mul(input.position, View);
                        output.position = mul(output.position, Projection);

                        output.normal = mul(input.normal, View);
                        output.normal = mul(output.normal, Projection);

                        output.color = input.color;

                        return output;
                        }

                        float4 PSMain(float4 color : COLOR,
	                        float4 normal : NORMAL) : SV_TARGET
                        {
                        float4 target;
                        if (normal.z == 0)
                        {
	                        target.x = 0;
	                        target.y =0;
	                        target.z = 0;
	                        target.w =0;
//target.x=normal.x;
//target.y=normal.y;
//target.z=normal.z;
//						target.w = normal.w;

                        }else
                        {
//	target.x= normal.x;
//	target.y=normal.y;
//	target.z=normal.z;							
//	target.w= normal.w;

                            target.x = 0;
	                        target.y =0;
	                        target.z = 0;
	                        target.w =0;
                        }

                        return color;
                        }
                        ";

            vertexShaderByteCode = ShaderBytecode.Compile(m_Shader, "VSMain", "vs_5_0", ShaderFlags.Debug);
            vertexShader = new VertexShader(device, vertexShaderByteCode);

            pixelShaderByteCode = ShaderBytecode.Compile(m_Shader, "PSMain", "ps_5_0", ShaderFlags.Debug);
            pixelShader = new PixelShader(device, pixelShaderByteCode);


            signature = ShaderSignature.GetInputSignature(vertexShaderByteCode);

            layout = new InputLayout(device, signature,
                                     new[]
                                         {
                                             new InputElement("POSITION", 0, Format.R32G32B32A32_Float, 0, 0),
                                             new InputElement("NORMAL", 0, Format.R32G32B32A32_Float, 16, 0),
							                 new InputElement("COLOR", 0, Format.R32G32B32A32_Float, 32, 0),	
                                         });

            verticesBuffer = SharpDX.Direct3D11.Buffer.Create(device, BindFlags.VertexBuffer, virtices);
            contantBuffer = new SharpDX.Direct3D11.Buffer(device, Utilities.SizeOf<Matrix>() * 2, ResourceUsage.Dynamic, BindFlags.ConstantBuffer, CpuAccessFlags.Write, ResourceOptionFlags.None, 0);

            context.InputAssembler.InputLayout = layout;
            context.InputAssembler.PrimitiveTopology = PrimitiveTopology.TriangleList;
            context.InputAssembler.SetVertexBuffers(0, new VertexBufferBinding(verticesBuffer, Utilities.SizeOf<Vector4>() * 3, 0));
            context.VertexShader.SetConstantBuffer(0, contantBuffer);
            context.VertexShader.Set(vertexShader);
            context.PixelShader.Set(pixelShader);

            m_ArcBall = new ArcBall(m_Form.Width, m_Form.Height);

            Vector3 m_EyePt = new Vector3(12.0f, 12.0f, -48.0f);
            Vector3 m_LookAt = new Vector3(12.0f, 12.0f, -1.0f);

            m_ArcBall.Reset();
            m_ArcBall.SetTranslationRadius(1.3f);
            m_ArcBall.SetTranslation(m_EyePt.X, m_EyePt.Y, m_EyePt.Z);
            Matrix m_Arcball_pan_zoom = Matrix.Zero;
            m_Radius = 1.0f; m_MaxRadius = 300.0f; m_MinRadius = 0.001f;
            m_MouseWheelDelta = 0;
            m_PanStart = new Point(0, 0); m_PanEnd = new Point(0, 0);

            // Returns only after the form closes, so Dispose belongs after this call.
            RenderLoop.Run(m_Form,renderCallBack);

        }
        /// <summary>
        /// Runs once per frame on the form's thread: it handles a pending resize, binds the
        /// pipeline again, writes the matrices, clears the targets and draws.
        /// </summary>
        private void renderCallBack()
        {
            var Camera_PosX = 0.001F;
            var Camera_PosY = 0.001F;
            var Camera_PosZ = 10.0F;
            var Camera_AtX = 0;
            var Camera_AtY = 0.001F;
            var Camera_AtZ = -0.0001F;
            var Camera_UpVecX = 0;
            var Camera_UpVecY = 1.0F;
            var Camera_UpVecZ = 0;
            var FOV_0 = 70;
            var Near=0;
            var Far=100000000;
            // SharpDX's LookAtLH takes eye, target and up in that order, so the eye sits at (0,
            // 0.001, -0.0001) and looks toward (0.001, 0.001, 10), along +Z with Y up.
            var ViewMatrix = Matrix.LookAtLH(new Vector3(Camera_AtX, Camera_AtY, Camera_AtZ), new Vector3(Camera_PosX, Camera_PosY, Camera_PosZ), new Vector3(Camera_UpVecX, Camera_UpVecY, Camera_UpVecZ));
            // Stays the identity unless the wheel state selects the perspective case below.
            var ProjectionMatrix = Matrix.Identity;
            var refitBounds = false;
            // Read once, so the flag is cleared at the end only when this frame did the rebuild.
            var userResize = userResized;
            if (userResize)
            {
                // If Form resized
                context.Rasterizer.SetViewport(new SharpDX.Viewport(0, 0, m_Form.ClientSize.Width, m_Form.ClientSize.Height, 0.0f, 1.0f));

                // New RenderTargetView from the backbuffer
                if (backBuffer != null)
                    backBuffer.Dispose();
                if (renderView != null)
                    renderView.Dispose();
                if (depthBuffer != null)
                    depthBuffer.Dispose();
                if (depthView != null)
                    depthView.Dispose();

                // ResizeBuffers needs every reference to the old back buffer released, which is
                // why the views and textures are disposed first; a width and height of 0 take the
                // window's client size.
                swapChain.ResizeBuffers(1, 0, 0, Format.R8G8B8A8_UNorm, SwapChainFlags.None);

                backBuffer = Texture2D.FromSwapChain<Texture2D>(swapChain, 0);
                renderView = new RenderTargetView(device, backBuffer);

                depthBuffer = new Texture2D(device,
                    new Texture2DDescription()
                    {
                        Format = Format.D32_Float_S8X24_UInt,
                        ArraySize = 1,
                        MipLevels = 1,
                        Width = m_Form.ClientSize.Width,
                        Height = m_Form.ClientSize.Height,
                        SampleDescription = new SampleDescription(1, 0),
                        Usage = ResourceUsage.Default,
                        BindFlags = BindFlags.DepthStencil,
                        CpuAccessFlags = CpuAccessFlags.None,
                        OptionFlags = ResourceOptionFlags.None
                    });
                depthView = new DepthStencilView(device, depthBuffer);

                context.OutputMerger.SetTargets(depthView, renderView);
            }
            // Prepare All the stages
            context.InputAssembler.InputLayout = layout;
            // The topology is reset to a strip every frame, replacing the list set during setup.
            context.InputAssembler.PrimitiveTopology = PrimitiveTopology.TriangleStrip;
            // The stride of three Vector4 values (48 bytes) matches the input layout.
            context.InputAssembler.SetVertexBuffers(0, new VertexBufferBinding(verticesBuffer, Utilities.SizeOf<Vector4>() * 3, 0));
            // Binding every stage again on each frame restores the state that the setup method
            // set.
            context.VertexShader.SetConstantBuffer(0, contantBuffer);
            context.VertexShader.Set(vertexShader);
            context.PixelShader.Set(pixelShader);


            // Do the MAP operation
            context.MapSubresource(contantBuffer, MapMode.WriteDiscard, SharpDX.Direct3D11.MapFlags.None, out var stream);
            {
                // Delta 0 builds the perspective projection. A step of ±240 changes m_Radius and
                // resets the delta, and that frame keeps the identity projection.
                switch (this.m_MouseWheelDelta)
                {
                    case 0:
                    case 120:
                    case -120:
                        // Field of view is π/8 radians.
                        ProjectionMatrix = Matrix.PerspectiveFovLH((float)(Math.PI / 8.0f),
                                                      (float)m_Form.ClientSize.Width / m_Form.ClientSize.Height, 0.1f,
                                                      1000.0f);
                        break;
                    case 240:
                        // Doubles on each step: starting from 1 the radius goes 2, 4 and so on up
                        // to 256, and the next value, 512, is clamped to 300.
                        m_Radius *= 2;
                        if (m_Radius > m_MaxRadius)
                            m_Radius = m_MaxRadius;
                        this.m_MouseWheelDelta = 0;
                        break;
                    case -240:
                        // Halves on each step, with 0.001 as the lower limit.
                        m_Radius /= 2;
                        if (m_Radius < m_MinRadius)
                            m_Radius = m_MinRadius;
                        this.m_MouseWheelDelta = 0;
                        break;

                }
                // Transposed because HLSL reads cbuffer matrices column-major by default, while
                // SharpDX matrices are row-major; View is written first to match the cbuffer.
                stream.Write(Matrix.Transpose(ViewMatrix));
                stream.Write(Matrix.Transpose(ProjectionMatrix));
            }
            // The buffer must be unmapped after the writes and before the draw reads it.
            context.UnmapSubresource(contantBuffer, 0);

            // Do the render
            context.ClearDepthStencilView(depthView, DepthStencilClearFlags.Depth, 1.0f, 0);
            // Every frame, depth is cleared to 1.0, the far end of the viewport range, and colour
            // is cleared to black.
            context.ClearRenderTargetView(renderView, Color.Black);

            // Draws every whole vertex; one vertex spans three elements of the array.
            context.Draw(virtices.Length / 3, 0);
            // A sync interval of 0 shows the frame without waiting for vertical blank.
            swapChain.Present(0, PresentFlags.None);
            // Clears the flag only for the frame that rebuilt the buffers; a resize that arrives
            // later sets it again for the next frame.
            if (userResize)
            {
                userResized = false;
            }
        }
        /// <summary>
        /// Needs PrePare or Run to have finished first, because every field is disposed without a
        /// null check.
        /// </summary>
        public void Dispose()
        {
            verticesBuffer.Dispose();
            contantBuffer.Dispose();
            layout.Dispose();
            pixelShader.Dispose();
            pixelShaderByteCode.Dispose();
            vertexShader.Dispose();
            vertexShaderByteCode.Dispose();
            depthBuffer.Dispose();
            depthView.Dispose();
            renderView.Dispose();
            backBuffer.Dispose();
            // ClearState unbinds every resource from the pipeline, and Flush submits pending
            // commands before the device is released.
            context.ClearState();
            context.Flush();
            device.Dispose();
            context.Dispose();
            swapChain.Dispose();
            factory.Dispose();
            // The form is released last, after every resource tied to its window handle.
            m_Form.Dispose();


        }
        /// <summary>
        /// Any upward turn stores 240 and any other turn stores -240, whatever the size of e.Delta;
        /// for example, a delta of 0 gives -240. A second event before the next frame overwrites
        /// the first.
        /// </summary>
        void Form_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Delta > 0)
            {

                m_MouseWheelDelta = 240;
            }
            else
            {

                m_MouseWheelDelta = -240;
            }
        }
        /// <summary>
        /// Releasing a button ends only its own mode, and the pan anchor is left as it was.
        /// </summary>
        void Form_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                is_Rotating = false;
            if (e.Button == MouseButtons.Right)
                is_Paning = false;
        }
        /// <summary>
        /// Rotation wins when both buttons are held, because the pan branch runs only when no
        /// rotation is active.
        /// </summary>
        void Form_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (is_Rotating == true)
            {
                float nx, ny;
                nx = e.X;
                ny = e.Y;

                // The ArcBall gets pixel coordinates, the same as in OnBegin.
                m_ArcBall.OnMove((int)nx, (int)ny);
            }
            else if (is_Paning == true)
            {
                // After each pan step the current point becomes the new anchor.
                if (m_PanStart.X != 0 || m_PanStart.Y != 0)
                {

                    m_PanEnd.X = e.X;
                    m_PanEnd.Y = e.Y;

                    // ScreenToVector maps both pixels using the form's outer size, and their X and
                    // Y difference moves the ArcBall's translation while Z stays 0.
                    Vector3 v1 = ArcBall.ScreenToVector(m_PanStart.X, m_PanStart.Y, m_Form.Width, m_Form.Height);
                    Vector3 v2 = ArcBall.ScreenToVector(m_PanEnd.X, m_PanEnd.Y, m_Form.Width, m_Form.Height);


                    // The pan follows the move from the anchor to the current point.
                    m_ArcBall.AddTranslation(v2.X - v1.X, v2.Y - v1.Y, 0.0f);
                    m_PanStart = m_PanEnd;

                }
                else
                {
                    // After a press at pixel (0, 0), this only records the first point; no pan
                    // happens on this move.
                    m_PanStart = new Point(e.X, e.Y);
                    m_PanEnd = new Point(e.X, e.Y);
                }
            }
        }
        /// <summary>
        /// A left press always sets is_Rotating, but the ArcBall is told only when the point lies
        /// strictly inside the form's outer bounds, so a press on an edge pixel starts no drag in
        /// the ArcBall.
        /// </summary>
        void Form_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                is_Rotating = true;
                if ((e.X > 0 && e.X < m_Form.Width) && (e.Y > 0 && e.Y < m_Form.Height))
                    m_ArcBall.OnBegin(e.X, e.Y);
            }

            if (e.Button == MouseButtons.Right)
            {
                is_Paning = true;
                // Sets the anchor to the press point, so the first move pans from there.
                m_PanStart = new Point(e.X, e.Y);

            }
        }
        /// <summary>
        /// Casts a pick ray through the pixel using view times projection, and moves along it by
        /// |Position.Z / Direction.Z|. When the ray heads toward Z = 0, the point lands on that
        /// plane; for example, a start at Z -48 with direction Z 1 gives a distance of 48 and Z 0.
        /// A direction with Z 0 makes the distance infinite.
        /// </summary>
        private Vector3 Get2DTo3DPoint(ViewportF viewPort, Vector2 pos, Matrix world, Matrix view, Matrix projection)
        {
            var ray = Ray.GetPickRay((int)pos.X, (int)pos.Y, viewPort, view * projection);

            var distance = Math.Abs(ray.Position.Z / ray.Direction.Z);
            Vector3 wp = ray.Position + ray.Direction * (float)distance;
            return wp;
        }
    }
}
