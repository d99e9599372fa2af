/*
 * Two mutable holders, each with one public field, a Texture2D or a byte array, which is null
 * until assigned.
 */
using UnityEngine;

public class TextureHolder {
    public TextureHolder() {
    }

    public Texture2D m_Texture;
}

public class ByteHolder {
    public ByteHolder() {
    }

    public byte[] m_Bytes;
}
