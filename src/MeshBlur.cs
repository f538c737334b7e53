/*
 * Convolves the z values of a row-major vertex grid with a weight kernel, setting each z to the
 * weighted average of its in-bounds neighbours plus offset.
 */
using UnityEngine;
using System;

public class MeshBlur
{
	public int[,] myFilter {get; set;}
	public int width {get; set;}
	public int height {get; set;}
	public int offset {get; set;}
	public bool absolute {get; set;}
	
	public MeshBlur()
	{
		myFilter = new int[3, 3];
		width = 3;
		height = 3;
		offset = 0;
		absolute = false;
	}
	public MeshBlur(int width, int height)
	{
		myFilter = new int[width, height];
		this.width = width;
		this.height = height;
		offset = 0;
		absolute = false;
	}
	/// <summary>
	/// Here width and height are the grid size, while this.width and this.height are the kernel
	/// size.
	/// </summary>
	public void applyFilter(Vector3[] verts, int width, int height)
	{
		for (int x = 0; x < width; x++)
		{
			for (int y = 0; y < height; y++)
			{
				float sum = 0;
				float sumOfWeights = 0;
				
				// The kernel is centred on the cell: a width of 3 covers x-1 to x+1, a width of 4
				// covers x-2 to x+1.
				int startX = -(this.width / 2);
				for (int fx = 0; fx < this.width; fx++)
				{
					if (startX + x < width && startX + x >= 0) 
					{
						// within X boundaries
						int startY = -(this.height / 2);
						for (int fy = 0; fy < this.height; fy++)
						{
							if(startY + y < height && startY + y >= 0)
							{
								// within Y boundaries
								Vector3 verCheck = verts[(startY + y) * width + (startX + x)];
								
								sum += myFilter[fx, fy] * verCheck.z;
								sumOfWeights += myFilter[fx, fy];
							}
							startY ++;
						}
					}
					startX++;
				}
				
				Vector3 vertCurrent = verts[y * width + x];
				float grayLevel = vertCurrent.z;
				
				// Weights summing to zero count as 1, so the sum is used unscaled; a negative
				// total skips the step and leaves z unchanged.
				if (sumOfWeights == 0)
					sumOfWeights = 1;
				
				// apply calculation?
				if(sumOfWeights > 0)
				{
					if(absolute)
					{
						sum = Math.Abs(sum);
					}
					sum = (sum / sumOfWeights) + offset;
					grayLevel = sum;
				}
				
				vertCurrent.z = grayLevel;
				verts[y * width + x] = vertCurrent;
			}
		}
	}
}
