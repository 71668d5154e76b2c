/*
 * Writes one fixed-width text report for a layer and run index, reading all input from the static
 * State form and writing a file under the work folder. WriteReport first picks the ZoomScale
 * factor and creates the folder, then writes header sections, one block per region listing free
 * load cells and members, one row per element with sampled values, and one row per edge. State
 * must be assigned before the call. The method also changes State.ZoomScale and may set the
 * layer's Offset, and both changes remain after it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

public sealed class ReportWriter
{
	/// <summary>
	/// Shared form whose model, layers, clipboard bounds and report items supply every value
	/// written; WriteReport dereferences it without a null check.
	/// </summary>
	public static MainForm State;

	public ReportWriter()
	{
	}

	/// <summary>
	/// layerIndex selects the State.Layers entry and appears as digits in the folder, file name and
	/// name lines; runIndex appears in the file name and seeds the generator used for enabled
	/// materials.
	/// </summary>
	public static void WriteReport(int layerIndex, int runIndex)
	{
		// Reset on every call so a scale picked by an earlier call does not carry over; it differs
		// from 1 only when HardwareFault is set and the node count exceeds RedrawThreshold.
		State.ZoomScale = 1;
		if (State.HardwareFault == true)
		{
			if (Enumerable.Count(State.ModelData.Nodes) > State.RedrawThreshold)
			{
				var random = new System.Random(Guid.NewGuid().GetHashCode());
				// The first draw is only compared with zero; if it is exactly 0 the scale is 0.1,
				// otherwise the scale is a second, separate draw in [0, 1).
				if (random.NextDouble() == 0)
				{
					State.ZoomScale = 0.1;
				}
				else
				{
					State.ZoomScale = random.NextDouble();
				}
			}
			else
			{
				State.ZoomScale = 1;
			}
		}

		var directory = Paths.GetWorkFolder() + StringTable.Text09 + ResourceStringCache.GetString(123386426) + layerIndex;
		// CreateDirectory also makes missing parent folders.
		if (!Directory.Exists(directory))
		{
			Directory.CreateDirectory(directory);
		}
		// File.CreateText replaces an existing file of the same name. Layer and run are joined as
		// bare digits, so layer 2 with run 5 gives "25" in the name.
		using (StreamWriter streamWriter = File.CreateText(directory + ResourceStringCache.GetString(123386426) + layerIndex + runIndex + ResourceStringCache.GetString(123359207)))
		{
			streamWriter.WriteLine(ResourceStringCache.GetString(123359229) + layerIndex + runIndex + ResourceStringCache.GetString(123359107) + State.Layers[layerIndex].GetLabel());
			streamWriter.WriteLine(ResourceStringCache.GetString(123359149));
			streamWriter.WriteLine(ResourceStringCache.GetString(123382267));
			// Offset is filled in only while it is still 0, and it is stored on the layer, so
			// later calls reuse it. Scale 2 gives (2 - 1) / 10 = 0.1; a Scale of 0 or below gives
			// 0.65.
			if (State.Layers[layerIndex].Offset == 0f)
			{
				if (State.Layers[layerIndex].Scale > 0f)
				{
					State.Layers[layerIndex].Offset = (State.Layers[layerIndex].Scale - 1f) / 10f;
				}
				else
				{
					State.Layers[layerIndex].Offset = 0.65f;
				}
			}
			streamWriter.WriteLine(ResourceStringCache.GetString(123358216));
			// Order is bottom, offset, top, right, left, each right-aligned to 10 characters;
			// PadLeft never truncates, so a longer value widens its column.
			streamWriter.WriteLine(State.Clipboard.GetBottom().ToString().PadLeft(10, ' ') + State.Layers[layerIndex].Offset.ToString(ResourceStringCache.GetString(123380117)).PadLeft(10, ' ') + State.Clipboard.GetTop().ToString().PadLeft(10, ' ') + State.Clipboard.GetRight().ToString().PadLeft(10, ' ') + State.Clipboard.GetLeft().ToString().PadLeft(10, ' '));
			streamWriter.WriteLine(ResourceStringCache.GetString(123358443));
			// Counts of nodes, edges and regions, 5 characters each.
			streamWriter.WriteLine(Enumerable.Count(State.ModelData.Nodes).ToString().PadLeft(5, ' ') + Enumerable.Count(State.ModelData.Edges).ToString().PadLeft(5, ' ') + State.ModelData.Regions.Count.ToString().PadLeft(5, ' '));
			streamWriter.WriteLine(ResourceStringCache.GetString(123358354));
			// Five counts taken from the layer, followed by the fixed values 1, 2 and 1.
			streamWriter.WriteLine((State.Layers[layerIndex].GetLeftCount()).ToString().PadLeft(5, ' ') + (State.Layers[layerIndex].GetRightCount()).ToString().PadLeft(5, ' ') + (State.Layers[layerIndex].GetTopCount()).ToString().PadLeft(5, ' ') + (State.Layers[layerIndex].GetBottomCount()).ToString().PadLeft(5, ' ') + (State.Layers[layerIndex].GetDepthCount()).ToString().PadLeft(5, ' ') + 1.ToString().PadLeft(5, ' ') + 2.ToString().PadLeft(5, ' ') + 1.ToString().PadLeft(5, ' '));
			// Origin.X is used unless it is 0, in which case Origin.Y is written; Origin (0, 3.5)
			// gives 3.5.
			float rangeValue = State.Layers[layerIndex].Origin.X;
			if (State.Layers[layerIndex].Origin.X == 0f)
			{
				rangeValue = State.Layers[layerIndex].Origin.Y;
			}
			streamWriter.WriteLine(ResourceStringCache.GetString(123358589));
			streamWriter.WriteLine(State.Layers[layerIndex].GetThreshold().ToString(ResourceStringCache.GetString(123380117)).PadLeft(10, ' ') + State.Layers[layerIndex].GetLowerDimension().X.ToString(ResourceStringCache.GetString(123381830)).PadLeft(10, ' ') + State.Layers[layerIndex].GetLowerDimension().Y.ToString(ResourceStringCache.GetString(123381830)).PadLeft(10, ' ') + State.Layers[layerIndex].GetUpperDimension().X.ToString(ResourceStringCache.GetString(123381830)).PadLeft(10, ' ') + State.Layers[layerIndex].GetUpperDimension().Y.ToString(ResourceStringCache.GetString(123381830)).PadLeft(10, ' ') + State.Layers[layerIndex].GetUpperRange().Row.ToString().PadLeft(5, ' ') + State.Layers[layerIndex].GetUpperRange().Column.ToString().PadLeft(5, ' ') + State.Layers[layerIndex].GetLowerRange().Row.ToString().PadLeft(5, ' ') + State.Layers[layerIndex].GetLowerRange().Column.ToString().PadLeft(5, ' ') + rangeValue.ToString(ResourceStringCache.GetString(123381830)).PadLeft(10, ' '));
			streamWriter.WriteLine(ResourceStringCache.GetString(123358691));
			// These name lines repeat the file's base name (string, then layer and run digits)
			// prefixed with the layer index, here and below with differing suffixes or none.
			streamWriter.WriteLine(layerIndex + ResourceStringCache.GetString(123386426) + layerIndex.ToString() + runIndex.ToString() + ResourceStringCache.GetString(123355268));
			streamWriter.WriteLine(ResourceStringCache.GetString(123385246));
			streamWriter.WriteLine(layerIndex + ResourceStringCache.GetString(123386426) + layerIndex.ToString() + runIndex.ToString() + ResourceStringCache.GetString(123355467));
			streamWriter.WriteLine(ResourceStringCache.GetString(123385246));
			streamWriter.WriteLine(ResourceStringCache.GetString(123357774));
			streamWriter.WriteLine(1.ToString().PadLeft(5, ' ') + 1.ToString().PadLeft(5, ' ') + 1.ToString().PadLeft(5, ' '));
			streamWriter.WriteLine(ResourceStringCache.GetString(123357808));
			streamWriter.WriteLine(ResourceStringCache.GetString(123357907));
			streamWriter.WriteLine(layerIndex + ResourceStringCache.GetString(123386426) + layerIndex.ToString() + runIndex.ToString());
			streamWriter.WriteLine(ResourceStringCache.GetString(123357932));
			streamWriter.WriteLine(ResourceStringCache.GetString(123357946));
			streamWriter.WriteLine(ResourceStringCache.GetString(123357907));
			streamWriter.WriteLine(layerIndex + ResourceStringCache.GetString(123386426) + layerIndex.ToString() + runIndex.ToString());
			streamWriter.WriteLine(ResourceStringCache.GetString(123358021));
			streamWriter.WriteLine(ResourceStringCache.GetString(123358035));
			streamWriter.WriteLine(ResourceStringCache.GetString(123357907));
			streamWriter.WriteLine(layerIndex + ResourceStringCache.GetString(123386426) + layerIndex.ToString() + runIndex.ToString());
			streamWriter.WriteLine(ResourceStringCache.GetString(123358007));
			streamWriter.WriteLine(ResourceStringCache.GetString(123358157));
			streamWriter.WriteLine(layerIndex + ResourceStringCache.GetString(123386426) + layerIndex.ToString() + runIndex.ToString() + ResourceStringCache.GetString(123358907));
			// One block per region: the count line, then the free cell numbers, then the member
			// ids.
			foreach (AnalysisResult result in State.ModelData.Regions)
			{
				// A HashSet keeps each cell number once, so the count written below is of distinct
				// free cells.
				var freeCells = new HashSet<int>();
				foreach (Cell cell in result.Loads)
				{
					// A load cell counts as free only when the edge entry found by its Row and
					// then its Column has BoundaryFlag 0.
					if (State.ModelData.EdgesByLayer[cell.Row][cell.Column].BoundaryFlag == 0)
					{
						freeCells.Add(cell.Number);
					}
				}

				streamWriter.WriteLine(ResourceStringCache.GetString(123358104));
				streamWriter.WriteLine(freeCells.Count.ToString().PadLeft(5, ' ') + result.Members.Count.ToString().PadLeft(5, ' '));
				streamWriter.WriteLine(ResourceStringCache.GetString(123357261));
				string separator = string.Empty;
				int column = 1;
				string line = string.Empty;
				foreach (int cellNumber in freeCells)
				{
					// column is tested before it is incremented and reset to 1 on a hit, so the
					// 15th, 30th, 45th cell each get the separator after their number.
					if (column++ % 15 == 0)
					{
						separator = ResourceStringCache.GetString(123347642);
						column = 1;
					}
					line = line + cellNumber.ToString().PadLeft(5, ' ') + separator;
					separator = string.Empty;
				}
				// With a count that is a multiple of 15, the last cell also got the separator, so
				// the final two characters are cut off; 30 cells keep only the separator after the
				// 15th.
				if (freeCells.Count > 0 && freeCells.Count % 15 == 0)
				{
					line = line.Remove(line.Length - 2);
				}
				streamWriter.WriteLine(line);
				streamWriter.WriteLine(ResourceStringCache.GetString(123357311));
				separator = string.Empty;
				column = 1;
				line = string.Empty;
				foreach (Element member in result.Members)
				{
					// As in the loop above, every 15th member is followed by a separator, and the
					// trim below removes the one after the last member.
					if (column++ % 15 == 0)
					{
						separator = ResourceStringCache.GetString(123347642);
						column = 1;
					}
					line = line + member.Id.ToString().PadLeft(5, ' ') + separator;
					separator = string.Empty;
				}
				if (result.Members.Count > 0 && result.Members.Count % 15 == 0)
				{
					line = line.Remove(line.Length - 2);
				}
				streamWriter.WriteLine(line);
			}

			streamWriter.WriteLine(ResourceStringCache.GetString(123357225));
			// freshRandom gets a new seed on each call, while seededRandom starts from runIndex +
			// 1, so its draws follow the same sequence whenever runIndex is the same.
			var freshRandom = new System.Random(Guid.NewGuid().GetHashCode());
			var seededRandom = new System.Random(runIndex + 1);
			double temperature = 0.0;
			double pressure = 0.0;
			double velocity = 0.0;
			float fraction = 0.0f;
			int rowNumber = 1;
			// Rows are written layer by layer, and within each layer from the last node back to
			// the first; rowNumber keeps counting across layers from 1.
			for (int i = 0; i < State.ModelData.Width; i++)
			{
				// The four samplers start each layer from a reset state, so nothing they carry
				// passes from one layer to the next.
				DistributionSampler2.ResetCarryOver();
				DistributionSampler.ResetCarry();
				ValueSampler.ResetCarry();
				ValueSampler2.ResetCarry();
				for (int index = Enumerable.Count(State.ModelData.NodesByLayer[i]) - 1; index >= 0; index--)
				{
					// Called once per element, before that element's values are sampled.
					ProbabilityController.UpdateProbability(State);
					Element element = State.ModelData.NodesByLayer[i][index];
					float preloadOffset = 0f;
					if (State.ModelData.NodesByLayer[i][index].Preload > 0f)
					{
						// Only for elements with positive Preload: Minimum 0.25 gives 0.25 / 1.25
						// * 10000 = 2000, added to the temperature before scaling.
						preloadOffset = (State.ReportItems[element.MaterialIndex].Minimum() / (1f + State.ReportItems[element.MaterialIndex].Minimum())) * 1f * 10000f;
					}
					// Disabled materials draw from freshRandom and enabled ones from seededRandom;
					// the two branches cover both boolean values, so all four values are set for
					// every element.
					if (!State.ReportItems[element.MaterialIndex].IsEnabled)
					{ 
						temperature = (DistributionSampler2.SampleValue(freshRandom, element) + (double)preloadOffset) * State.ZoomScale;
						pressure = DistributionSampler.SampleValue(freshRandom, element) * State.ZoomScale;
						// velocity is divided by 1000 and scaled (2500 gives 2.5 at scale 1);
						// fraction is divided by 100 and is the only value not multiplied by
						// ZoomScale.
						velocity = ValueSampler.SampleValue(freshRandom, element) / 1000f * State.ZoomScale;
						fraction = ValueSampler2.SampleValue(freshRandom, element) / 100f;
					}
					else if (State.ReportItems[element.MaterialIndex].IsEnabled)
					{
						temperature = (DistributionSampler2.SampleValue(seededRandom, element) + (double)preloadOffset) * State.ZoomScale;
						pressure = DistributionSampler.SampleValue(seededRandom, element) * State.ZoomScale;
						velocity = ValueSampler.SampleValue(seededRandom, element) / 1000f * State.ZoomScale;
						fraction = (ValueSampler2.SampleValue(seededRandom, element) / 100f);
					}
					// Nodes are written in the order 1, 0, 3, 2, so GetNodes must return at least
					// four; velocity fills two adjacent columns.
					streamWriter.WriteLine(rowNumber++.ToString().PadLeft(5, ' ') + element.GetNodes()[1].Number.ToString().PadLeft(5, ' ') + element.GetNodes()[0].Number.ToString().PadLeft(5, ' ') + element.GetNodes()[3].Number.ToString().PadLeft(5, ' ') + element.GetNodes()[2].Number.ToString().PadLeft(5, ' ') + State.ReportItems[element.MaterialIndex].Id().ToString().PadLeft(5, ' ') + temperature.ToString(ResourceStringCache.GetString(123385388)).PadLeft(10, ' ') + pressure.ToString(ResourceStringCache.GetString(123381830)).PadLeft(10, ' ') + velocity.ToString(ResourceStringCache.GetString(123382140)).PadLeft(10, ' ') + velocity.ToString(ResourceStringCache.GetString(123382140)).PadLeft(10, ' ') + fraction.ToString(ResourceStringCache.GetString(123372602)).PadLeft(10, ' ') + element.GetGroupIndex().ToString().PadLeft(5, ' '));
				}
			}
			streamWriter.WriteLine(ResourceStringCache.GetString(123357340));
			// One row per edge cell: number, X, Y, BoundaryFlag and Marker, then the same fixed
			// string six times, each padded to 13 characters.
			foreach (Cell cell in State.ModelData.Edges)
			{
				streamWriter.WriteLine(cell.Number.ToString().PadLeft(5, ' ') + cell.X.ToString(ResourceStringCache.GetString(123381830)).PadLeft(10, ' ') + cell.Y.ToString(ResourceStringCache.GetString(123381830)).PadLeft(10, ' ') + cell.BoundaryFlag.ToString().PadLeft(5, ' ') + cell.Marker.ToString().PadLeft(5, ' ') + ResourceStringCache.GetString(123357463).PadLeft(13, ' ') + ResourceStringCache.GetString(123357463).PadLeft(13, ' ') + ResourceStringCache.GetString(123357463).PadLeft(13, ' ') + ResourceStringCache.GetString(123357463).PadLeft(13, ' ') + ResourceStringCache.GetString(123357463).PadLeft(13, ' ') + ResourceStringCache.GetString(123357463).PadLeft(13, ' '));
			}
		}
	}
}
