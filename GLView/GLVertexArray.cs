/*
 * Collects colored vertices in a list and draws them with one OpenGL call. AddVertex appends
 * entries and Clear empties them, so vertices accumulate across renders until cleared. Render
 * copies the list into two separate float buffers, one for positions and one for colors, hands
 * them to glVertexPointer and glColorPointer, then draws every stored vertex with the primitive
 * type given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace GLView
{
internal class GLVertexArray
{
    private const uint GL_FRONT_AND_BACK = 0x0408;
    private const uint GL_FILL = 0x1B02;
    private const uint GL_FLOAT = 0x1406;

    #region "Constructor"
    
    /// <summary>
    /// Type is the OpenGL primitive mode, passed unchanged to glDrawArrays in Render.
    /// </summary>
    public GLVertexArray(uint Type)
    {
        mVertices = new List<GLColorVertex>();
        mType = Type;
    }
    
    #endregion

    #region "Public_Members"
    
    public virtual int Count
    {
        get
        {
            return mVertices.Count;
        }
    }
    [System.Runtime.CompilerServices.IndexerName("Vertex")]
    public virtual GLColorVertex this[int index]
    {
        get
        {
            return mVertices[index];
        }
    }
    public void Clear()
    {
        mVertices.Clear();
    }
    public void AddVertex(float x, float y, float z, Color color)
    {
        // Each byte channel is scaled into the 0..1 float range, so 255 becomes 1.0 and 128 about
        // 0.502.
        AddVertex(x, y, z, (float)((uint)color.R / 255d), (float)((uint)color.G / 255d), (float)((uint)color.B / 255d), (float)((uint)color.A / 255d));
    }
    public void AddVertex(float x, float y, float z, float r, float g, float b, float a)
    {
        GLColorVertex NewVertex = default(GLColorVertex);
        NewVertex.x = x;
        NewVertex.y = y;
        NewVertex.z = z;
        NewVertex.r = r;
        NewVertex.g = g;
        NewVertex.b = b;
        NewVertex.a = a;
        mVertices.Add(NewVertex);
    }
    public unsafe void Render()
    {
        float* pVertices = null;
        float* pColors = null;
        float* pCurrentColors = null;
        float* pCurrentVert = null;
        int i = 0;

        //Number of possible vertices
        int Buffersize = mVertices.Count * 3;
        // The size is in bytes: three 4-byte floats per vertex, so 10 vertices need 120 bytes.
        pVertices = (float*)Module1.fv((uint)(Buffersize * 4));
        //Number of possible colors
        Buffersize = mVertices.Count * 4;
        pColors = (float*)Module1.fv((uint)(Buffersize * 4));
        //Generate vertex array
        pCurrentVert = pVertices;
        pCurrentColors = pColors;

        // Positions and colors go into separate, tightly packed arrays rather than one interleaved
        // array, which matches the strides passed below.
        for (i = 0; i < mVertices.Count; i++)
        {
            //Vertex coords
            *pCurrentVert = mVertices[i].x;
            pCurrentVert += 1;
            *pCurrentVert = mVertices[i].y;
            pCurrentVert += 1;
            *pCurrentVert = mVertices[i].z;
            pCurrentVert += 1;
            //Color coords
            *pCurrentColors = mVertices[i].r;
            pCurrentColors += 1;
            *pCurrentColors = mVertices[i].g;
            pCurrentColors += 1;
            *pCurrentColors = mVertices[i].b;
            pCurrentColors += 1;
            *pCurrentColors = mVertices[i].a;
            pCurrentColors += 1;
        }

        //Reset current view
        Module1.glLoadIdentity();
        Module1.glPolygonMode(GL_FRONT_AND_BACK, GL_FILL);
        // A stride of 12 is three 4-byte position floats, and the 16 on the next line is four
        // 4-byte color floats.
        Module1.glVertexPointer(3, GL_FLOAT, 12, pVertices);
        Module1.glColorPointer(4, GL_FLOAT, 16, pColors);
        Module1.glDrawArrays(mType, 0, mVertices.Count);
        // The buffers are released only after glDrawArrays, which reads the client arrays during
        // the call.
        Module1.fu(pVertices);
        Module1.fu(pColors);
    }
    
    #endregion

    #region "Private_Members"

    /// <summary>
    /// Sequential layout keeps the fields in declared order: three position floats, then RGBA.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct GLColorVertex
    {
        public float x;
        public float y;
        public float z;
        public float r;
        public float g;
        public float b;
        public float a;
    }
    private List<GLColorVertex> mVertices;
    private uint mType;
    
    #endregion
}
}
